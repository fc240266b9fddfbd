using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ipm.WrongAlias.View
{
    /// <summary>
    /// The main-window page shown when an IPM alias fails to navigate (AliasExecuter).
    /// </summary>
    public partial class WrongAliasPage : UserControl
    {
        public WrongAliasPage()
        {
            InitializeComponent();
        }
    }
}
