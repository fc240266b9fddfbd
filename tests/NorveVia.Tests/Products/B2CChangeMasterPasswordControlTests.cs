using System;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.Zalsalio.UI.B2C.Settings.ViewModel;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Ucp.Services;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// 052's master-password block: offline, the password can always be changed and synchronization
    /// reads as off; with an account, only while synchronization is on and its status valid.
    /// </summary>
    public class B2CChangeMasterPasswordControlTests
    {
        private sealed class Host : IRegistrationInfoProvider, ISynchronizationManager
        {
            public RegistrationStatus RegistrationStatus { get; set; }

            public bool IsSyncEnabled { get; set; }

            public bool IsSyncStatusValid { get; set; }

            public event Action<RegistrationStatus, RegistrationStatus> RegistrationStatusChanged;
        }

        [Theory]
        [InlineData(RegistrationStatus.Offline, true, false, true, false)]
        [InlineData(RegistrationStatus.UserRegistered, true, true, true, true)]
        [InlineData(RegistrationStatus.UserRegistered, true, false, false, true)]
        [InlineData(RegistrationStatus.UserRegistered, false, true, false, false)]
        public void OfflineAlwaysAllowsAChangeAndAnAccountNeedsAValidSync(RegistrationStatus status, bool syncOn, bool syncValid, bool canChange, bool syncShown)
        {
            var host = new Host { RegistrationStatus = status, IsSyncEnabled = syncOn, IsSyncStatusValid = syncValid };
            var viewModel = new ChangeMasterPasswordControlB2CViewModel(host, host, null, null, null);

            Assert.Equal(canChange, viewModel.ChangeMasterPasswordCommand.CanExecute(null));
            Assert.Equal(syncShown, viewModel.IsSyncEnabled);
        }
    }
}
