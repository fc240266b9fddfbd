/*
 * Runs protection commands and records notification click statistics for the notification center
 * through a native actions executor. The event factory and sender are built lazily from the
 * injected delegates, so neither is created until the first statistic is sent. RemoteCall adapts a
 * boolean executor call into a plain action that only logs a warning when the call reports
 * failure.
 */
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System;
using ActionsExecutor = NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.IActionsExecuter;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed partial class RemoteCommandsProvider : ICommandsProvider
    {
        private readonly ActionsExecutor _executor;
        /// <summary>
        /// A Lazy built with this constructor runs its factory delegate at most once, on the first
        /// access to Value, even across threads.
        /// </summary>
        private readonly Lazy<KisUiEventFactory> _uiEventFactory;
        private readonly Lazy<IUiEventSender> _uiEventSender;

        private static readonly ComponentTracer Trace = ComponentTracer.Get("NotificationCenter");

        public RemoteCommandsProvider(
            ActionsExecutor executor,
            Func<KisUiEventFactory> uiEventFactory,
            Func<IUiEventSender> uiEventSender)
        {
            _executor = Guard.EnsureArgumentIsNotNull(executor);

            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(uiEventSender);

            _uiEventFactory = new Lazy<KisUiEventFactory>(uiEventFactory);
            _uiEventSender = new Lazy<IUiEventSender>(uiEventSender);
        }

        private void SendStatistics(NotificationId notificationId)
        {
            var uiEvent = _uiEventFactory.Value.CreateNotificationClickEvent(notificationId);
            _uiEventSender.Value.Send(uiEvent);
        }

        private bool ResumeProtection()
        {
            // The protection-switched event is sent before the executor call, so it goes out even
            // when resuming then fails.
            var protectionSwitchedUiEvent = _uiEventFactory.Value.CreateProtectionSwitchedEvent(true, ProtectionSwitchSource.NotificationCenter);
            _uiEventSender.Value.Send(protectionSwitchedUiEvent);
            return _executor.ResumeProtection();
        }

        private bool EnableProtection()
        {
            var protectionSwitchedUiEvent = _uiEventFactory.Value.CreateProtectionSwitchedEvent(true, ProtectionSwitchSource.NotificationCenter);
            _uiEventSender.Value.Send(protectionSwitchedUiEvent);
            return _executor.EnableProtection();
        }

        /// <summary>
        /// Failure is not thrown to the caller. A false result from ekaCall only produces a warning
        /// naming the called method, for example ResumeProtection() failure.
        /// </summary>
        private Action RemoteCall(Func<bool> ekaCall)
        {
            return delegate
            {
                if (!ekaCall())
                {
                    Trace.TraceWarning($"{ekaCall.Method.Name}() failure");
                }
            };
        }
    }
}
