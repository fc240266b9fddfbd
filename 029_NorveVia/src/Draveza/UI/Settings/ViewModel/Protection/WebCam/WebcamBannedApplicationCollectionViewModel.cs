/*
 * Webcam variant of the blocked-application list. It takes the banned ids, the user-block test and
 * the unban call from WebcamControlManager. It wires WebcamAccessChanged to the base reload
 * handler.
 */
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using System.Collections.Immutable;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam
{
    /// <summary>
    /// ВьюМодель отображающая приложения, для которых надо блокировать доступ к веб-камере
    /// </summary>
    [UiEventStatistics]
    public sealed class WebcamBannedApplicationCollectionViewModel : BaseBannedApplicationCollectionViewModel
    {
        public WebcamBannedApplicationCollectionViewModel(WebcamControlManager webcamController, IApplicationInfoProvider applicationInfoProvider, ViewNavigator viewNavigator, ulong defaultSelected)
            : base(webcamController, applicationInfoProvider, viewNavigator, defaultSelected)
        {
        }
        
        /// <summary>
        /// The base constructor calls this before this class's constructor body runs. It relies
        /// only on WebcamController, which the base assigns first.
        /// </summary>
        protected override ImmutableList<ulong> GetBannedPrograms()
        {
            return WebcamController.GetWebcamBannedPrograms();
        }

        protected override bool IsDeviceBlockedByUser(ulong appId)
        {
            return WebcamController.IsWebcamBlockedByUser(appId);
        }

        /// <summary>
        /// Receives every checked id in one list. The displayed rows refresh only when
        /// WebcamAccessChanged delivers new ids.
        /// </summary>
        protected override void UnbanWebcamApplications(ImmutableList<ulong> applicationIds)
        {
            WebcamController.UnbanWebcamApplication(applicationIds);
        }

        protected override void SubscribeEvents()
        {
            // The base calls this from Activate, and the matching removal from Deactivate.
            WebcamController.WebcamAccessChanged += OnProgramAccessChanged;
        }

        protected override void UnsubscribeEvents()
        {
            WebcamController.WebcamAccessChanged -= OnProgramAccessChanged;
        }
    }
}
