/*
 * Receives a permission change together with the context menu view model that sent it.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel;

using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

public interface IPermissionChangedEventListener
{
    void ProcessPermissionChanged(AppPermissionContextMenuViewModel sender, PermissionChange permissionChange);
}
