/*
 * Webcam variant of the hidden-notification list. Hidden ids come from ExcludedApplications,
 * unhiding goes through UnhideWebcamNotification, and SettingsChanged triggers the reload.
 */
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam
{
    using Kis.UI.Services.Settings;
    using Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.UI.Core.Statistic;

    /// <summary>
    /// ВьюМодель отображает приложения, для которых мы не показываем уведомление об обращении к веб-камере
    /// </summary>
    [UiEventStatistics]
    public sealed class WebcamDoNotNotifyAboutConnectingViewModel : BaseDoNotNotifyAboutConnectingViewModel
    {
        public WebcamDoNotNotifyAboutConnectingViewModel(WebcamControlManager webcamControlManager,
            IApplicationInfoProvider applicationInfoProvider, ViewNavigator viewNavigator, ulong defaultSelected)
            : base(webcamControlManager, applicationInfoProvider, viewNavigator, defaultSelected)
        {

        }

        protected override IEnumerable<ulong> GetHidedPrograms()
        {
            // Read on every Activate and on every SettingsChanged reload, not cached.
            return WebcamController.ExcludedApplications;
        }

        protected override void SubscribeEvents()
        {
            // This handles the general SettingsChanged event, so any settings change rereads the
            // hidden list.
            WebcamController.SettingsChanged += OnProgramNotificationChanged;
        }

        protected override void UnhideSelectedApplications(IEnumerable<ulong> applicationIds)
        {
            foreach (var id in applicationIds)
            {
                // One call per id, then a single ApplyChanges after the loop, on the manager where
                // the base set IsBulkApply.
                WebcamController.UnhideWebcamNotification(id);
            }
            WebcamController.ApplyChanges();
        }

        protected override void UnsubscribeEvents()
        {
            WebcamController.SettingsChanged -= OnProgramNotificationChanged;
        }
    }
}
