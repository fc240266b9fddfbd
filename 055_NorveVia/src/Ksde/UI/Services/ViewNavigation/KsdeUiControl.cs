/*
 * Lets native code request navigation by an integer target code, translating the three handled
 * KSDE codes into NavigationTarget values for the injected INavigationService.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde.Ui;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    public sealed class KsdeUiControl : IWindowNavigator, IUnknownInterface
    {
        public KsdeUiControl(INavigationService navigationService)
        {
            Guard.ArgumentIsNotNull(navigationService, nameof(navigationService));
            _navigationService = navigationService;
        }

        public T QueryInterface<T>()
        {
            // Every interface query fails with NotSupportedException, whatever T is.
            throw new System.NotSupportedException();
        }

        /// <inheritdoc />
        public ResultCode Navigate(int navigationTarget)
        {
            // The integer is cast without a range check; any value other than the three handled
            // members reaches default and yields eInvalidArgument instead of an exception.
            switch ((KsdeNavigationTarget)navigationTarget)
            {
                case KsdeNavigationTarget.MainWindow:
                    _navigationService.NavigateToTarget(NavigationTarget.MainWindow);
                    return ResultCode.sOk;
                case KsdeNavigationTarget.SettingsWindow:
                    _navigationService.NavigateToTarget(NavigationTarget.Settings);
                    return ResultCode.sOk;
                case KsdeNavigationTarget.UcpProfilePage:
                    // The UCP profile code maps to DescriptionWindow, which NavigationService
                    // handles by calling ShowLicense.
                    _navigationService.NavigateToTarget(NavigationTarget.DescriptionWindow);
                    return ResultCode.sOk;
                default:
                    return ResultCode.eInvalidArgument;
            }
        }


        #region Private

        private readonly INavigationService _navigationService;

        #endregion

    }
}
