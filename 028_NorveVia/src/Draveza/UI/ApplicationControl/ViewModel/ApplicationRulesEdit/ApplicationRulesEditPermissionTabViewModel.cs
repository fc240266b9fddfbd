/*
 * A permission tab view model with no members of its own: it only passes the session and the root
 * resource view model to ResourceTreeViewModel.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public class ApplicationRulesEditPermissionTabViewModel : ResourceTreeViewModel
    {
        public ApplicationRulesEditPermissionTabViewModel(IApplicationControlSession session, ResourceViewModel rootViewModel) : base(session, rootViewModel)
        {            
        }
    }
}
