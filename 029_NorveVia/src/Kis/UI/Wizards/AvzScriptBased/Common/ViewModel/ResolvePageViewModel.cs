/*
 * Wizard page view model that passes the injected tweaker's ResolveIssues to the inherited Run
 * instead of calling it directly.
 */
namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.ViewModel
{
    using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;

    public class ResolvePageViewModel : OperationWithProgressViewModel
    {
        public ResolvePageViewModel(IAvzSecurityTweaker avzSecurityTweaker) : base(avzSecurityTweaker)
        {
        }

        public void ResolveIssues()
        {
            Run(new System.Action(AvzSecurityTweaker.ResolveIssues));
        }
    }
}
