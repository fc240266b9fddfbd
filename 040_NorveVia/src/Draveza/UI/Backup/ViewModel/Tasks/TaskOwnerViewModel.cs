/*
 * Shows the user name for a task owner's SID. The constructor sets a localized "in progress"
 * placeholder right away, resolves the name on the thread pool, and replaces the placeholder on
 * the UI thread with the name or a localized "undefined" text. HasUsername is re-announced
 * whenever Username changes.
 */
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Properties;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class TaskOwnerViewModel : BaseViewModel
{
    private const string BackupScope = "Backup";
    private string _username;

    public TaskOwnerViewModel(string userSid, IIdentityProvider identityProvider)
    {
        Guard.ArgumentIsNotNull(userSid);
        Guard.ArgumentIsNotNull(identityProvider);
        Username = InitUsername(userSid, identityProvider);
    }

    public string Username
    {
        get => _username;
        private set => SetProperty(ref _username, value, () => RaisePropertyChanged(nameof(HasUsername)));
    }

    public bool HasUsername => Username.IsNotNullOrWhiteSpace();

    private string InitUsername(string userSid, IIdentityProvider identityProvider)
    {
        // The lookup runs off the UI thread, so the constructor returns at once and the
        // continuation overwrites the placeholder later.
        Task.Run(() => identityProvider.TryGetUsernameBySid(userSid)).ContinueOnUi(username =>
        {
            // A null lookup result shows the localized "undefined" text instead of an empty name.
            Username = username ?? LocalizedResourcesProvider.GetResourceString("UndefinedUsername", BackupScope);
            RaisePropertyChanged(nameof(Username));
        });
        return LocalizedResourcesProvider.GetResourceString("DefiningUsernameInProgress", BackupScope);
    }
}
