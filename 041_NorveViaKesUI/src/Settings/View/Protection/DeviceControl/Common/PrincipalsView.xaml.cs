using System.Windows.Controls;


namespace NorveVia.Kes.UI.Settings.View.Protection.DeviceControl.Common
{
    /// <summary>
    /// Представляет собой контрол доступа к устройству для пользователя
    /// </summary>
    public partial class PrincipalsView : UserControl
    {
        public PrincipalsView()
        {
            // Layout and bindings come entirely from the XAML.
            this.InitializeComponent();
        }

    }
}
