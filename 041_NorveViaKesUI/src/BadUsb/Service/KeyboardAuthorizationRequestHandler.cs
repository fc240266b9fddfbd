/*
 * Turns keyboard authorization events from the Bad USB state subscription into authorization
 * windows. The constructor attaches the handler, and each event is logged and repackaged as a
 * request for the view launcher.
 */
using JetBrains.Annotations;
using NorveVia.Kes.UI.BadUsb.Service;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.BadUsb.Service
{
    public sealed class KeyboardAuthorizationRequestHandler
    {
        public KeyboardAuthorizationRequestHandler(
            [NotNull] BadUsbViewLauncher viewLauncher,
            [NotNull] BadUsbStateEventsSubscription badUsbStateEvents)
        {
            Guard.ArgumentIsNotNull(viewLauncher);
            Guard.ArgumentIsNotNull(badUsbStateEvents);

            _viewLauncher = viewLauncher;
            _badUsbStateEvents = badUsbStateEvents;
            // The handler is attached here, so only events raised after construction reach it.
            _badUsbStateEvents.OnKeyboardAuthorizationRequestEvent += OnKeyboardAuthorizationRequestEvent;
        }

        private void OnKeyboardAuthorizationRequestEvent(
            uint id,
            string keyboardinstanceid,
            string keyboarddescription,
            string keyboardmanufacturer)
        {
            Tracer.TraceInformation($"Raise keyboard authorization request {id}, {keyboarddescription}, {keyboardmanufacturer}");
            // The keyboard instance id is neither logged nor passed on. The request constructor
            // takes manufacturer first and the id last, the reverse of the event's order.
            _viewLauncher.ShowKeyboardAuthorizationRequest(
                new KeyboardAuthorizationRequest(
                    keyboardmanufacturer,
                    keyboarddescription,
                    id));
        }

        /// <summary>
        /// Traces from this handler go to the UI notifications component.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.UiNotifications);
        private readonly BadUsbViewLauncher _viewLauncher;
        private readonly BadUsbStateEventsSubscription _badUsbStateEvents;
    }
}
