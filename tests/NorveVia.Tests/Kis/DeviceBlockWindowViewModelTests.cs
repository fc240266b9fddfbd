using System.Reflection;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.AntiTheft.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    public class DeviceBlockWindowViewModelTests
    {
        private static (DeviceBlockWindowViewModel, FakeProxy) Create(ResultCode unlockResult)
        {
            var config = DispatchProxy.Create<IDeviceBlockWindowConfig, FakeProxy>();
            ((FakeProxy)(object)config).Values["CodeInputBlockTimeInSeconds"] = 60;
            var unlocker = DispatchProxy.Create<IAntiTheftUnlocker, FakeProxy>();
            ((FakeProxy)(object)unlocker).Values["Unlock"] = unlockResult;
            var viewModel = new DeviceBlockWindowViewModel(
                config,
                new OptionalService<IAntiTheftBlockingWindowContextProvider>(() => false, () => null),
                new OptionalService<AntiTheftBlockingWindowContextChangedEventsSubscription>(() => false, () => null),
                unlocker);
            return (viewModel, (FakeProxy)(object)unlocker);
        }

        [Fact]
        public void TheRecoveryCodeTheUnlockerAcceptsUnlocksTheDevice()
        {
            var (viewModel, unlocker) = Create(ResultCode.sOk);
            viewModel.RecoveryCode = "1234";

            viewModel.Unlock.Execute(null);

            Assert.True(viewModel.IsUnlocked);
            Assert.False(viewModel.HasError);
            Assert.Equal(new object[] { "1234" }, unlocker.Args["Unlock"]);
        }

        [Fact]
        public void ARefusedCodeMarksAnErrorWithoutBlockingAndTypingClearsIt()
        {
            var (viewModel, _) = Create(ResultCode.eFail);
            viewModel.RecoveryCode = "0000";

            viewModel.Unlock.Execute(null);

            Assert.False(viewModel.IsUnlocked);
            Assert.True(viewModel.HasError);
            Assert.False(viewModel.IsInputBlocked);
            Assert.True(viewModel.Unlock.CanExecute(null));

            viewModel.RecoveryCode = "00001";
            Assert.False(viewModel.HasError);
        }
    }
}
