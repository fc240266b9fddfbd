/*
 * Reference-counts requests for silent mode. The controller is entered once, on the first request,
 * and its guard is disposed only on the matching last exit. Both public methods take the same
 * lock, which keeps the counter and the guard consistent across threads.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.OnBoarding
{
   public class SilentModeMonitor: ISilentModeMonitor
   {
      readonly ISilentModeController _silentModeController;
      IDisposable _guard;
      /// <summary>
      /// Number of outstanding enters; it drops back to 0 when the guard is released or when
      /// entering fails.
      /// </summary>
      int _enterCount = 0;

      readonly ComponentTracer _tracer;

      readonly object _syncRoot = new object();

      public SilentModeMonitor(ISilentModeController silentModeController)
      {
         silentModeController.ArgumentIsNotNull(nameof(silentModeController));

         _tracer = ComponentTracer.Get(this);
         _silentModeController = silentModeController;
      }

      /// <inheritdoc />
      public void EnterSilentMode()
      {
         lock (_syncRoot)
         {
            InternalEnterSilentMode();
         }
      }

      /// <inheritdoc />
      public void ExitSilentMode()
      {
         lock (_syncRoot)
         {
            InternalExitSilentMode();
         }
      }

      private void InternalEnterSilentMode()
      {
         // Post-increment means the first caller sees 0 and enters the controller, while later
         // callers only raise the count. For example, three enters give a count of 3 and a single
         // controller call.
         if (_enterCount++ > 0)
         {
            _tracer.TraceWarning("Re-turn on silent mode.");
            return;
         }

         try
         {
            _guard = _silentModeController.EnterSilentMode();
            _tracer.TraceInformation($"Silent mode turn on");
         }
         catch
         {
            // Resets the count so a failed entry leaves no phantom holder and the next request
            // tries again.
            _enterCount = 0;
            throw;
         }
      }

      private void InternalExitSilentMode()
      {
         // Unbalanced exits are ignored rather than pushing the count below zero.
         if (_enterCount == 0)
         {
            _tracer.TraceWarning("Attempt turn off silent mode without turning it on.");
            return;
         }

         if ((--_enterCount) > 0)
         {
            _tracer.TraceInformation($"Attempting to turn off silent mode. The silent mode is still on. Remain '{_enterCount}' turn off.");
            return;
         }

         _tracer.TraceInformation($"Silent mode turn off");

         // Reached only when the count drops from 1 to 0, which happens only after a successful
         // entry has set the guard.
         _guard.Dispose();
         _guard = null;
      }
   }
}
