/*
 * Microphone variant of the blocked-application list. It takes the banned ids, the user-block test
 * and the unban call from WebcamControlManager. It wires MicrophoneAccessChanged to the base
 * reload handler.
 */
using System.Collections.Immutable;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam
{
    using Kis.UI.Services.Settings;
    using Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.UI.Core.Statistic;

    /// <summary>
    /// ВьюМодель отображающая приложения, для которых надо блокировать доступ к микрофону
    /// </summary>
    [UiEventStatistics]
    public sealed class MicrophoneBannedApplicationCollectionViewModel : BaseBannedApplicationCollectionViewModel
    {
        public MicrophoneBannedApplicationCollectionViewModel(WebcamControlManager webcamController,
            IApplicationInfoProvider applicationInfoProvider, ViewNavigator viewNavigator, ulong defaultSelected)
            : base(webcamController, applicationInfoProvider, viewNavigator, defaultSelected)
        {
        }

        /// <summary>
        /// The base constructor calls this before this class's constructor body runs. It relies
        /// only on WebcamController, which the base assigns first.
        /// </summary>
        protected override ImmutableList<ulong> GetBannedPrograms()
        {
            return WebcamController.GetMicrophoneBannedPrograms();
        }

        protected override bool IsDeviceBlockedByUser(ulong appId)
        {
            return WebcamController.IsMicrophoneBlockedByUser(appId);
        }

        /// <summary>
        /// Receives every checked id in one list. The displayed rows refresh only when
        /// MicrophoneAccessChanged delivers new ids.
        /// </summary>
        protected override void UnbanWebcamApplications(ImmutableList<ulong> applicationIds)
        {
            WebcamController.UnbanMicrophoneApplication(applicationIds);
        }

        /// <summary>
        /// The base calls this from Activate, and the matching removal from Deactivate.
        /// </summary>
        protected override void SubscribeEvents()
        {
            WebcamController.MicrophoneAccessChanged += OnProgramAccessChanged;
        }

        protected override void UnsubscribeEvents()
        {
            WebcamController.MicrophoneAccessChanged -= OnProgramAccessChanged;
        }
    }
}
