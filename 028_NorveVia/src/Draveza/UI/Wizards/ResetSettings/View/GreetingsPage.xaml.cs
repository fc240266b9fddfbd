using System.Windows.Controls;

using NorveVia.Draveza.UI.Wizards.ResetSettings.ViewModel;

namespace NorveVia.Draveza.UI.Wizards.ResetSettings.View
{
    public partial class GreetingsPage : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML markup and holds no logic.
        /// </summary>
        public GreetingsPage()
        {
            InitializeComponent();
        }
    }
}
