/*
 * Shows who owns a task, given an account SID. A localized "in progress" text is shown at once
 * while the username is looked up on a background thread. The result, or a localized "undefined"
 * text when the lookup returns null, is then applied on the UI thread.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using System.Threading.Tasks;
namespace NorveVia.Kis.UI.Backup.ViewModel.Tasks;

public sealed class TaskOwnerViewModel : BaseViewModel
{
    private const string BackupScope = "Backup";
    private string _username;

    public TaskOwnerViewModel( string userSid, IIdentityProvider identityProvider )
    {
        Guard.ArgumentIsNotNull( userSid );
        Guard.ArgumentIsNotNull( identityProvider );
        // InitUsername returns the placeholder synchronously. The background lookup replaces it
        // later.
        Username = InitUsername( userSid, identityProvider );
    }

    public string Username
    {
        get => _username;
        // Each change also notifies HasUsername, which depends on this value.
        private set => SetProperty( ref _username, value, () => RaisePropertyChanged( nameof( HasUsername ) ) );
    }

    public bool HasUsername => Username.IsNotNullOrWhiteSpace();

    private string InitUsername( string userSid, IIdentityProvider identityProvider )
    {
        // The lookup runs on the thread pool so the constructor does not wait for it.
        Task.Run( () =>
             {
                 var username = identityProvider.TryGetUsernameBySid( userSid );
                 return username;
             } )
            .ContinueOnUi( username =>
                           {
                               // A null result falls back to the localized undefined-username
                               // text, so Username never ends up null.
                               Username = username ?? LocalizedResourcesProvider.GetResourceString( "UndefinedUsername", BackupScope, false );
                               RaisePropertyChanged( nameof( Username ) );
                           } );
        return LocalizedResourcesProvider.GetResourceString( "DefiningUsernameInProgress", BackupScope, false );
    }
}
