using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.CompromisedAccounts.Notifications.ViewModel
{
    /// <summary>
    /// Base of the compromised bank card notification view models: a view model that raises its
    /// own property changes.
    /// </summary>
    public abstract class BalloonViewModelBase : BaseViewModel
    {
    }
}
