/*
 * Hands process memory to an idle-mode manager while the user is idle, and takes it back when
 * activity resumes. Start subscribes to the IdleStateProvider events and immediately applies the
 * current state. Entering idle is deferred to the UI thread at SystemIdle priority. Leaving idle
 * runs at once on whichever thread raises the event.
 */
using System;
using System.Runtime;
using System.Windows.Threading;

using NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Eka.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Performance;

namespace NorveVia.UI.Platform.Services
{
    public sealed class MemoryMonitoryController
    {
        private static ComponentTracer Trace = ComponentTracer.Get("Performance");

        private readonly IIdleModeManager _idleModeManager;
        private readonly IdleStateProvider _idleStateProvider;
        private readonly MemoryPrefetchRegistry _prefetchRegistry;

        public MemoryMonitoryController(
            IIdleModeManager idleModeManager,
            IdleStateProvider idleStateProvider,
            MemoryPrefetchRegistry prefetchRegistry)
        {
            Guard.ArgumentIsNotNull(idleModeManager);
            Guard.ArgumentIsNotNull(idleStateProvider);
            Guard.ArgumentIsNotNull(prefetchRegistry);

            _idleModeManager = idleModeManager;
            _idleStateProvider = idleStateProvider;
            _prefetchRegistry = prefetchRegistry;
        }

        public void Start()
        {
            // The state is read before subscribing, so a change in between still arrives through
            // the events. Each Start call adds another pair of handlers.
            bool isIdle = IsIdle;

            Trace.TraceInformation($"{nameof(MemoryMonitoryController)} starting. {nameof(IsIdle)} {isIdle}");

            _idleStateProvider.IdleStarted += OnIdleStarted;
            _idleStateProvider.IdleStopped += OnIdleStopped;

            if (isIdle) OnIdleStarted(); else OnIdleStopped();
        }

        private bool IsIdle => _idleStateProvider.IsIdle;

        private void OnIdleStarted(object? sender, EventArgs e)
        {
            OnIdleStarted();
        }

        private void OnIdleStarted()
        {
            void action()
            {
                // Checked again because idle may have ended between the event and this deferred
                // run; in that case nothing is done.
                bool isIdle = IsIdle;

                Trace.TraceInformation($"{nameof(MemoryMonitoryController)} {nameof(OnIdleStarted)}. {nameof(IsIdle)} = {isIdle}");

                if (!isIdle)
                {
                    return;
                }

                // Collecting and finalizing first shrinks the managed heap before the prefetch
                // areas are passed to StartIdleMode.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                VirtualMemoryArea[] memoryAreas = _prefetchRegistry.GetPrefetchAreas();
                var result = _idleModeManager.StartIdleMode(memoryAreas);
                Trace.TraceInformation($"{nameof(_idleModeManager.StartIdleMode)}: {result}");

                // A second collect-and-wait pass reclaims objects finalized by the first pass and
                // anything freed during the switch.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            Executers.InUiAsync(action, DispatcherPriority.SystemIdle);
        }

        private void OnIdleStopped(object? sender, EventArgs e)
        {
            OnIdleStopped();
        }

        private void OnIdleStopped()
        {
            // Runs synchronously, not deferred like idle start, so memory is restored as soon as
            // idle ends. Its result is only traced.
            var result = _idleModeManager.StopIdleMode();

            Trace.TraceInformation($"{nameof(_idleModeManager.StopIdleMode)}: {result}");
        }
    }
}
