/*
 * Shared-resources rules tab that passes the session and the root resource view model to
 * ResourceTreeViewModel and adds no behavior of its own.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public class ApplicationRulesEditSharedResourcesTabViewModel : ResourceTreeViewModel
    {
        public ApplicationRulesEditSharedResourcesTabViewModel(IApplicationControlSession session, ResourceViewModel rootViewModel) :
            base(session, rootViewModel)
        {
        }
    }
}
