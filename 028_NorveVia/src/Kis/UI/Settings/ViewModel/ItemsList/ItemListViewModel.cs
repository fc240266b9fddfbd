using NorveVia.UI.Common.Services;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.ItemsList
{
    /// <summary>
    /// Base for the settings lists whose items carry a tick box and an on/off switch; the editing,
    /// import, export and commit logic is the base's.
    /// </summary>
    public abstract class ItemListViewModel<TListItem, TSettingsItem> : ItemListViewModelBase<TListItem, TSettingsItem>
        where TListItem : SwitchableAndCheckableListItemBase
    {
        protected ItemListViewModel(BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker)
            : base(backNavigationService, passwordAllowanceChecker)
        {
        }

        protected ItemListViewModel(BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker,
            string traceComponent)
            : base(backNavigationService, passwordAllowanceChecker, traceComponent)
        {
        }
    }
}
