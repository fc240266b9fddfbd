/*
 * Settable connection target: local-computer flag, computer and user names, and a SecureString
 * password.
 */
namespace NorveVia.Platform.UI.Shell.Services.RemoteServiceConnection;

public interface IRemoteServiceConnectionController
{
    bool IsLocalComputer { get; set; }

    string ComputerName { get; set; }

    string UserName { get; set; }

    System.Security.SecureString Password { get; set; }
}
