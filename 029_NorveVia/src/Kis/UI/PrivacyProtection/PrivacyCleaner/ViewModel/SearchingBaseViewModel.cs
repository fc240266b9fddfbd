/*
 * Shared base for the two searching pages. Run logs the concrete type and calls SearchIssues, and
 * completion only logs. Derived classes set IsRollback before calling base.Run and navigate after
 * calling base.OnOperationCompleted.
 */
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

public abstract class SearchingBaseViewModel : OperationWithProgressViewModel
{
    public SearchingBaseViewModel(PrivacyCleanerService privacyCleanerService, BackNavigationService backNavigationService)
        : base(privacyCleanerService, backNavigationService)
    {
    }
    protected override void OnOperationCompleted()
    {
        // GetType() gives the derived class, so the trace shows which search finished.
        Tracer.TraceInformation($"{GetType()} operation completed");
    }

    protected override void Run()
    {
        Tracer.TraceInformation($"{GetType()} run search issue");
        PrivacyCleanerService.SearchIssues();
    }
}
