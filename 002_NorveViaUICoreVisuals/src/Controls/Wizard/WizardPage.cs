/*
 * A user control that tags itself as a Step element for ElementNavigationBehavior when it is
 * initialized.
 */
using System.Windows.Controls;
using NorveVia.UI.Core.Visuals.AttachedBehaviors.ElementNavigationBehavior;
namespace NorveVia.UI.Core.Visuals.Controls.Wizard
{
    /// <summary>
    /// </summary>
    public class WizardPage : UserControl
    {
        #region functions

        protected override void OnInitialized(System.EventArgs e)
        {
            // The tag is set before base.OnInitialized raises Initialized, so handlers of that
            // event already see it.
            ElementNavigationBehavior.SetElementType(this, Core.Autotests.ElementNavigationType.Step);
            base.OnInitialized(e);
        }

        #endregion functions
    }
}
