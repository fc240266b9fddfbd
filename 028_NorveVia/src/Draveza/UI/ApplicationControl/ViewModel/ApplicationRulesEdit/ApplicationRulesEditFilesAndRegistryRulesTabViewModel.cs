/*
 * Files-and-registry rules tab that passes the session and the root resource view model to
 * ResourceTreeViewModel and adds no behavior of its own.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public class ApplicationRulesEditFilesAndRegistryRulesTabViewModel : ResourceTreeViewModel
    {
        public ApplicationRulesEditFilesAndRegistryRulesTabViewModel(IApplicationControlSession session, ResourceViewModel rootViewModel) :
            base(session, rootViewModel)
        {
        }
    }
}
