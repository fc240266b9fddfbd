/*
 * Exposes the support tools screen: commands to open the send-report and privacy-policy views
 * through ViewNavigator, and one to open a download page in the default browser. Settings, trace
 * control and error reporting come from the base class through the constructor. The download link
 * is resolved lazily, the first time that command runs, and then cached. IsReleaseMode and
 * CurrentTraceDeletionState pass values from the native constants and the base class straight
 * through for binding.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ErrorReporting;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Views.Support.ViewModel;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public sealed class SupportToolsViewModel : KisSupportToolsViewModelBase
    {
        private readonly Lazy<string> _downloadAvzLink;

        public ICommand ShowSendReportCommand { get; private set; }

        public ICommand ShowPrivacyPolicyCommand { get; private set; }

        public ICommand ShowDownloadAvzPageCommand { get; private set; }

        /// <summary>
        /// Read from the native constant each time it is accessed.
        /// </summary>
        public bool IsReleaseMode => NativeConstants.IsReleaseMode;

        /// <summary>
        /// Pass-through to the base TraceDeletionState, so reads and writes act on the base state.
        /// </summary>
        public TraceDeletionState CurrentTraceDeletionState
        {
            get
            {
                return TraceDeletionState;
            }
            set
            {
                TraceDeletionState = value;
            }
        }
		public SupportToolsViewModel(ISettingsManager settingsManager, ISettingsSavedNotifier settingsSavedNotifier, TraceControlService traceControlService, ErrorReportingService errorReportingService, ProductUrlProvider productUrlProvider, ViewNavigator viewNavigator, ProductType productType)
			: base(settingsManager, settingsSavedNotifier, traceControlService, errorReportingService, productType)
		{
			Guard.ArgumentIsNotNull(productUrlProvider, "productUrlProvider");
			Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");
			// DownloadAvzLink is called at most once, on the first command execution, not at
			// construction.
			_downloadAvzLink = new Lazy<string>(productUrlProvider.DownloadAvzLink);
			// No can-execute delegate is given, unlike the chat link command elsewhere.
			ShowDownloadAvzPageCommand = new NavigateExternalCommand(delegate
			{
				WebBrowserLauncher.OpenInDefaultBrowserAsync(_downloadAvzLink.Value);
			});
			// Uses RelayCommand, while the privacy-policy command uses DelegateCommand.
			ShowSendReportCommand = new RelayCommand(viewNavigator.ShowSupportSendReport);
			ShowPrivacyPolicyCommand = new DelegateCommand(viewNavigator.ShowSupportPrivacyPolicy);
		}
	}
}
