/*
 * Sets up the webcam and microphone rows of the application-rules edit tab. The base factory calls
 * these overrides while it builds the resource view models. Each override enables its row from the
 * current mode on an optional webcam control manager, and the camera row also gets a
 * knowledge-base article link.
 */
namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
    using NorveVia.Platform.UI.ApplicationControl.Factory;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;

    public sealed class KisApplicationRulesEditTabViewModelFactory : ApplicationRulesEditTabViewModelFactory
    {
        /// <summary>
        /// This manager may be absent, so each use checks IsAvailable before reading
        /// ServiceInstance.
        /// </summary>
        private readonly OptionalService<WebcamControlManager> _webcamControlManager;

        public KisApplicationRulesEditTabViewModelFactory(
            IUnityContainer unityContainer,
            OptionalService<WebcamControlManager> webcamControlManager)
            : base(unityContainer)
        {
            _webcamControlManager = webcamControlManager.EnsureArgumentIsNotNull(nameof(webcamControlManager));
        }

        protected override void InitializeVideoCamSourcePrivilege(ResourceViewModel videoCamResource)
        {
            videoCamResource.IsKnowledgeBaseArticleAvailable = true;
            // The navigator is resolved from the container when the command runs, not when the
            // factory is built.
            videoCamResource.OpenKnowledgeBaseArticleCommand = new NavigateExternalCommand(() =>
                UnityContainer.Resolve<IPlatformViewNavigator>().ShowKnowledgeBaseArticleAboutWebCameraProtection());

            // The row is enabled only when the manager exists and the camera mode is not Deny;
            // with no manager, or with Deny mode, the row stays disabled.
            videoCamResource.IsEnabled = _webcamControlManager.IsAvailable
                && _webcamControlManager.ServiceInstance.WebcamMode != MediaDeviceAccessControlMode.Deny;
        }

        protected override void InitializeAudioSourcePrivilege(ResourceViewModel audioResource)
        {
            audioResource.IsEnabled = _webcamControlManager.IsAvailable
                && _webcamControlManager.ServiceInstance.MicrophoneMode != MediaDeviceAccessControlMode.Deny;
        }
    }
}
