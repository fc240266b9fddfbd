/*
 * Keeps the webcam and microphone rows of the permissions tab in step with later changes to the
 * webcam settings. Callers pass in the two row view models through the setters. The constructor
 * subscribes to the manager's SettingsChanged event, and each event recomputes IsEnabled on
 * whichever rows have been set.
 */
namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    using System;
    using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
    using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    public sealed class PermissionTabViewModelUpdater : IPermissionTabViewModelUpdater
    {
        private readonly ComponentTracer Trace;
        private readonly WebcamControlManager _webcamControlManager;

        /// <summary>
        /// These stay null until the matching setter is called, and events that arrive before then
        /// are skipped for that row.
        /// </summary>
        private ResourceViewModel _openVideoCamSourcePrivilege;
        private ResourceViewModel _openAudioSourcePrivilege;

        public PermissionTabViewModelUpdater(WebcamControlManager webcamControlManager)
        {
            _webcamControlManager = webcamControlManager.EnsureArgumentIsNotNull(nameof(webcamControlManager));
            Trace = ComponentTracer.Get("ApplicationControl", this, false);
            // Subscribing after both fields are assigned means a handler call can already use
            // _webcamControlManager and Trace.
            SubscribeEvents(webcamControlManager);
        }

        public void SetOpenVideoCamSourcePrivilege(ResourceViewModel openVideoCamSourcePrivilege)
        {
            _openVideoCamSourcePrivilege = openVideoCamSourcePrivilege;
        }

        public void SetOpenAudioSourcePrivilege(ResourceViewModel openAudioSourcePrivilege)
        {
            _openAudioSourcePrivilege = openAudioSourcePrivilege;
        }

        private void SubscribeEvents(WebcamControlManager webcamControlManager)
        {
            // The weak wrapper keeps the manager's event from holding this updater alive, and the
            // lambda it receives removes the handler from the event.
            webcamControlManager.SettingsChanged += WeakEventHandler.Wrap<EventHandler>(
                new EventHandler(OnSettingsChanged),
                h => webcamControlManager.SettingsChanged -= h);
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            Trace.TraceInformation("Webcam's settings were changed");

            if (_openVideoCamSourcePrivilege != null)
            {
                // There is no availability check here because the constructor requires the
                // manager, so only Deny mode disables the row.
                _openVideoCamSourcePrivilege.IsEnabled = _webcamControlManager.WebcamMode != MediaDeviceAccessControlMode.Deny;
            }

            if (_openAudioSourcePrivilege != null)
            {
                _openAudioSourcePrivilege.IsEnabled = _webcamControlManager.MicrophoneMode != MediaDeviceAccessControlMode.Deny;
            }
        }
    }
}
