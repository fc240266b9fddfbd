/*
 * Declares how callers connect to a local or remote host, with each attempt reporting Success or
 * Fail.
 */
using System.Security;

namespace NorveVia.Kes.UI.Services.StandaloneUI
{
    public enum StandaloneUIRemoteConnectionResult
    {
        /// <summary>
        /// Zero is the enum default, so an unassigned result reads as Success.
        /// </summary>
        Success = 0,
        Fail = 1,
    }

    public interface IStandaloneUiRemotingConnector
    {
        string GetRemoteHostName();

        StandaloneUIRemoteConnectionResult ConnectToLocalHost();

        StandaloneUIRemoteConnectionResult ConnectToRemoteHost(string hostName, string userName, SecureString password);
    }
}
