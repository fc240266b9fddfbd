using System;
using System.Security;
using NorveVia.Kes.UI.MainWindow.ViewModel;
using NorveVia.Kes.UI.Services.StandaloneUI;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The standalone console's connection dialog: a stored host other than localhost and this
    /// machine (in any case) opens it on that remote computer, ready to connect and to pick another.
    /// </summary>
    public class RemoteServiceConnectionViewModelTests
    {
        [Fact]
        public void AStoredRemoteHostIsOfferedForConnection()
        {
            var dialog = new RemoteServiceConnectionViewModel(new Connector("srv01"));

            Assert.False(dialog.IsLocalComputer);
            Assert.Equal("srv01", dialog.ComputerName);
            Assert.True(dialog.CommitCommand.CanExecute(null));
            Assert.True(dialog.SelectComputerCommand.CanExecute(null));
        }

        [Fact]
        public void WithNoStoredHostTheDialogOpensOnTheLocalComputerReadyToConnect()
        {
            var dialog = new RemoteServiceConnectionViewModel(new Connector(null));

            Assert.True(dialog.IsLocalComputer);
            Assert.True(dialog.CommitCommand.CanExecute(null));
        }

        [Theory]
        [InlineData("LOCALHOST")]
        [InlineData("<this machine>")]
        public void TheLocalHostOrThisMachineIsNoRemoteHost(string host)
        {
            var machine = Environment.MachineName;
            if (host == "<this machine>")
                host = machine == machine.ToLowerInvariant() ? machine.ToUpperInvariant() : machine.ToLowerInvariant();

            Assert.Null(new RemoteServiceConnectionViewModel(new Connector(host)).ComputerName);
        }

        private sealed class Connector : IStandaloneUiRemotingConnector
        {
            private readonly string _host;

            public Connector(string host) => _host = host;

            public string GetRemoteHostName() => _host;

            public StandaloneUIRemoteConnectionResult ConnectToLocalHost() => throw new NotSupportedException();

            public StandaloneUIRemoteConnectionResult ConnectToRemoteHost(string hostName, string userName, SecureString password) =>
                throw new NotSupportedException();
        }
    }
}
