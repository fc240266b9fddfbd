/*
 * Reads and switches the product's debugging mechanisms through a lazily created facade, and only
 * in non-release environments. In release builds every call traces a warning and returns without
 * touching the facade. Facade failures are traced and turned into a default state or a plain
 * return, never an exception. State change notifications from the events subscription are
 * forwarded through DebuggingMechanismsStateChanged.
 */
using System;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Debugging;

using ProductEnvironment = NorveVia.Platform.UI.Shell.Services.ProductEnvironment;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.Kis.UI.Services.DebuggingMechanisms
{
    public sealed class DebuggingMechanismsService : IDebuggingMechanismsService
    {
        public DebuggingMechanismsService(
            Lazy<IDebuggingMechanismsFacade> debuggingMechanisms,
            ProductEnvironment productEnvironment,
            Lazy<DebuggingMechanismsFacadeEventsSubscription> debuggingMechanismsEvents)
        {
            Guard.ArgumentIsNotNull(debuggingMechanisms, nameof(debuggingMechanisms));
            Guard.ArgumentIsNotNull(debuggingMechanismsEvents, nameof(debuggingMechanismsEvents));

            // Decided once at construction; a release environment switches off every operation for
            // the life of the service.
            IsDebuggingFunctionalityAvailable = !productEnvironment.IsRelease;

            _debuggingMechanisms = debuggingMechanisms;
            _debuggingMechanismsEvents = debuggingMechanismsEvents;

            {
                // Reading the Lazy's Value only inside this check means the events subscription is
                // never created in release builds.
                if (IsDebuggingFunctionalityAvailable)
                {
                    // The lambda forwards to the current subscribers of this service's event at
                    // the moment the facade event fires, so subscribers added later are reached
                    // too.
                    _debuggingMechanismsEvents.Value.OnDebuggingMechanismsStateChangedEvent += () =>
                    {
                        DebuggingMechanismsStateChanged?.Invoke();
                    };
                }
            };
        }
        
        public bool IsDebuggingFunctionalityAvailable { get; }
        
        public event Action? DebuggingMechanismsStateChanged;
        
        public DebuggingMechanismsState GetDebuggingMechanismsState()
        {
            if (!IsDebuggingFunctionalityAvailable)
            {
                Tracer.TraceWarning($"Debugging functionality is unavailable");
                // A default struct skips its constructor, so Enabled and IsPendingReboot are false
                // and Status holds the enum's zero value rather than a value computed from them.
                return default;
            }
            
            // The first call here creates the facade through the Lazy.
            var result = _debuggingMechanisms.Value.AreDebuggingMechanismsEnabled(
                out var enabled,
                out var isPendingReboot);

            if (result != ResultCode.sOk)
            {
                Tracer.TraceError($"Failed to read debugging mechanisms status with error code = {result}");
                return default;
            }

            Tracer.TraceInformation($"Are debugging mechanisms enabled = {enabled}. Is pending reboot = {isPendingReboot}");
            return new DebuggingMechanismsState(enabled, isPendingReboot);
        }
        
        public void SetDebuggingMechanismsState(DebuggingMechanismsState debuggingMechanismsState)
        {
            if (!IsDebuggingFunctionalityAvailable)
            {
                Tracer.TraceWarning($"Debugging functionality is unavailable");
                return;
            }
            
            var result = _debuggingMechanisms.Value.SetDebuggingMechanismsEnabled(
                debuggingMechanismsState.Enabled,
                out var isPendingReboot);
            
            // A failure is only traced; the method returns normally in both cases and raises no
            // event itself.
            if (result != ResultCode.sOk)
            {
                Tracer.TraceError($"Failed to switch debugging mechanisms to {debuggingMechanismsState.Enabled}");
                return;
            }
        }
        
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("DebuggingMechanisms");
        private readonly Lazy<IDebuggingMechanismsFacade> _debuggingMechanisms;
        private readonly Lazy<DebuggingMechanismsFacadeEventsSubscription> _debuggingMechanismsEvents;
    }
}
