using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.Zalsalio.UI.B2C.Settings.ViewModel;
using NorveVia.Zalsalio.UI.Navigation;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Ucp.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// 052's online-account setting: signing out is offered only while registered and signing in only
    /// while offline; signing out closes the what's-new bar, locks the vault and signs out before the
    /// sign-in page opens without a dialog.
    /// </summary>
    public class B2CMyKControlViewModelTests
    {
        private sealed class Host : IPasswordManagerViewLauncher, IUcpManager, IRegistrationInfoProvider, IDatabaseManager, ICloseReturnToWhatsNew
        {
            public List<string> Calls { get; } = new List<string>();

            public RegistrationStatus RegistrationStatus { get; set; }

            public string Login => "user";

            public event EventHandler LoginChanged;

            public event Action<RegistrationStatus, RegistrationStatus> RegistrationStatusChanged;

            public void ShowUcpConnection(bool showDialog) => Calls.Add($"show:{showDialog}");

            public void SignOut() => Calls.Add("signout");

            public void Lock() => Calls.Add("lock");

            public void CloseReturnToWhatsNewBarIfNeeded() => Calls.Add("closebar");

            public void ChangeLogin() => LoginChanged?.Invoke(this, EventArgs.Empty);
        }

        private static MyKControlViewModel Create(Host host) =>
            new MyKControlViewModel(host, host, host, host, new Lazy<ICloseReturnToWhatsNew>(host));

        [Theory]
        [InlineData(RegistrationStatus.UserRegistered, true, false)]
        [InlineData(RegistrationStatus.Offline, false, true)]
        public void SignOutWhileRegisteredAndSignInWhileOffline(RegistrationStatus status, bool canSignOut, bool canSignIn)
        {
            var viewModel = Create(new Host { RegistrationStatus = status });

            Assert.Equal(canSignOut, viewModel.UnregisterAccountCommand.CanExecute(null));
            Assert.Equal(canSignIn, viewModel.RegisterAccountCommand.CanExecute(null));
        }

        [Fact]
        public void ADisposedViewModelNoLongerFollowsLoginChanges()
        {
            var host = new Host { RegistrationStatus = RegistrationStatus.UserRegistered };
            var viewModel = Create(host);
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            viewModel.Dispose();
            host.ChangeLogin();

            Assert.Empty(changed);
        }

        [Fact]
        public void SigningOutLocksTheVaultFirstAndSigningInOnlyOpensThePage()
        {
            var registered = new Host { RegistrationStatus = RegistrationStatus.UserRegistered };
            Create(registered).UnregisterAccountCommand.Execute(null);

            var offline = new Host { RegistrationStatus = RegistrationStatus.Offline };
            Create(offline).RegisterAccountCommand.Execute(null);

            Assert.Equal(new[] { "closebar", "lock", "signout", "show:False" }, registered.Calls);
            Assert.Equal(new[] { "closebar", "show:False" }, offline.Calls);
        }
    }
}
