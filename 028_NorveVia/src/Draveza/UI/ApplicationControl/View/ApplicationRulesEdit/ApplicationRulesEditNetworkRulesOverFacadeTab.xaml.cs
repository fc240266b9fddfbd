using System.Windows.Controls;

namespace NorveVia.Draveza.UI.ApplicationControl.View.ApplicationRulesEdit
{
    public partial class ApplicationRulesEditNetworkRulesOverFacadeTab : UserControl
    {
        /// <summary>
        /// Only loads the markup-defined layout; this class adds no logic.
        /// </summary>
        public ApplicationRulesEditNetworkRulesOverFacadeTab()
        {
            InitializeComponent();
        }
    }
}
