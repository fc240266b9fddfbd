/*
 * Reconnecting works by starting a new instance of the current executable with "-connect"
 * arguments, optionally adding the host, user and password, then passing the current process to
 * Module1.TerminateProcess with exit code 0. Both connect methods return Success without checking
 * the started process, and the stored host name is only read back by GetRemoteHostName.
 */
#nullable enable
using System;
using System.Diagnostics;
using System.Net;
using System.Security;

namespace NorveVia.Kes.UI.Services.StandaloneUI;

internal class StandaloneUiRemotingConnector : IStandaloneUiRemotingConnector
{
    private string m_remoteHostName;

    public StandaloneUiRemotingConnector(string remoteHostName) =>
        m_remoteHostName = remoteHostName;

    public virtual string GetRemoteHostName() =>
        m_remoteHostName;

    public virtual unsafe StandaloneUIRemoteConnectionResult ConnectToLocalHost()
    {
        Process.Start(Process.GetCurrentProcess().MainModule.FileName, new[] {"-connect"});
        Module1.TerminateProcess(Module1.GetCurrentProcess(), 0u);
        GC.KeepAlive(this);
        return StandaloneUIRemoteConnectionResult.Success;
    }

    public virtual unsafe StandaloneUIRemoteConnectionResult ConnectToRemoteHost(string hostName, string userName, SecureString password)
    {
        // The NetworkCredential Password property gives the SecureString contents as a plain
        // string, which the argument array below needs.
        NetworkCredential networkCredential = new NetworkCredential(string.Empty, password);
        string plainPassword = networkCredential.Password;

        // Each flag is followed by its value, so a null hostName or userName is passed as an empty
        // argument.
        string[] newArguments = new[] { "-connect", "-host", hostName, "-user", userName, "-password", plainPassword };
        Process.Start(Process.GetCurrentProcess().MainModule.FileName, newArguments);
        Module1.TerminateProcess(Module1.GetCurrentProcess(), 0u);
        GC.KeepAlive(this);
        return StandaloneUIRemoteConnectionResult.Success;
    }
}
