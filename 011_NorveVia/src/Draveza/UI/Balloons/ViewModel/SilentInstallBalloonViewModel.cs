/*
 * Drives the balloon that reports the result of a silent install. The constructor checks its four
 * services and reads the product name once into ProductTypeString. It then builds three commands:
 * one runs the interactive update, one opens a help page chosen by the install result, and one
 * reboots with confirmation. InstallResult reads Data on each access, so the page ShowMoreInfo
 * opens depends on the result at the moment the command runs.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using ISilentInstallResultBalloon = NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState.SilentInstallResultBalloon;
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;

    public sealed class SilentInstallBalloonViewModel : BalloonNotificationViewModel<ISilentInstallResultBalloon>
    {
        public SilentInstallBalloonViewModel(IBalloonNotification balloonNotification,
                                             ProductUrlProvider productUrlProvider,
                                             InteractiveUpdateService interactiveUpdateService,
                                             SystemLifecycleOperations systemLifecycleOperations,
                                             IProductNameProvider productNameProvider) : base(balloonNotification)
        {
            // Each service is checked before use: productNameProvider is called just below and the
            // other three go into InitializeCommands.
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(interactiveUpdateService);
            Guard.ArgumentIsNotNull(systemLifecycleOperations);
            Guard.ArgumentIsNotNull(productNameProvider);

            // Read once at construction, so a later change in the product name does not reach this
            // property.
            ProductTypeString = productNameProvider.GetProductName();

            InitializeCommands(productUrlProvider, interactiveUpdateService, systemLifecycleOperations);
        }

        public string ProductTypeString { get; private set; }
        /// <summary>
        /// Passed straight through from the balloon payload on every read.
        /// </summary>
        public SilentInstallResult InstallResult => Data.InstallResult;
        public ICommand RestartCommand { get; private set; }
        public ICommand InstallManually { get; private set; }
        public ICommand ShowMoreInfo { get; private set; }

        #region Initializing
        private void InitializeCommands(ProductUrlProvider productUrlProvider,
                                        InteractiveUpdateService interactiveUpdateService,
                                        SystemLifecycleOperations systemLifecycleOperations)
        {
            // The method groups here bind to the services now. Only the ShowMoreInfo lambda reads
            // InstallResult and the URL provider later, when it is invoked.
            InstallManually = new DelegateCommand(interactiveUpdateService.RunUpdate);
            // Only IncompatibleSoftware opens the incompatible-software page. Every other
            // result, including success, opens the generic error page.
            ShowMoreInfo = new NavigateExternalCommand(() =>  WebBrowserLauncher.OpenInDefaultBrowserAsync(InstallResult == SilentInstallResult.IncompatibleSoftware
                ? productUrlProvider.SilentUpdateIncompatibleSoftwareLink()
                : productUrlProvider.SilentUpdateErrorLink()));
            RestartCommand = new DelegateCommand(systemLifecycleOperations.RebootOperationSystemWithConfirm);
        }
        #endregion
    }
}
