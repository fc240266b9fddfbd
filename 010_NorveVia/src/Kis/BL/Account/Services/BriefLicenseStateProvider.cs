/*
 * Caches the current IPM brief state and republishes changes to it. The constructor subscribes to
 * the subscription's change event and then runs the same handler once, so the cache is filled
 * before any caller reads it. Each handler run asks the provider for the actual state and stores
 * it, or stores null for any result other than sOk. The private setter raises Changed only when
 * the value really changes, and GetIpmBriefState reads the cache without querying the provider.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.BL.Account.Services
{
    /// <inheritdoc cref="IBriefLicenseStateProvider" />
    public sealed class BriefLicenseStateProvider : IBriefLicenseStateProvider
    {
        /// <summary>
        /// Cached state; null when the last provider query did not return sOk.
        /// </summary>
        private IpmBriefState? _ipmBriefState;
        private readonly IIpmBriefStateProvider _ipmBriefStateProvider;
        private readonly IpmBriefStateEventsSubscription _ipmBriefStateEventsSubscription;

        public BriefLicenseStateProvider(
            IIpmBriefStateProvider ipmBriefStateProvider,
            IpmBriefStateEventsSubscription ipmBriefStateEventsSubscription)
        {
            Guard.ArgumentIsNotNull(ipmBriefStateProvider);
            Guard.ArgumentIsNotNull(ipmBriefStateEventsSubscription);

            _ipmBriefStateProvider = ipmBriefStateProvider;
            _ipmBriefStateEventsSubscription = ipmBriefStateEventsSubscription;
            _ipmBriefStateEventsSubscription.OnBriefStateChangedEvent += OnBriefStateChangedEventReceived;
            // Field initializers for Trace and Changed run before this body, so this first call
            // can already trace and raise Changed. A subscriber attached later does not receive
            // this initial value through the event.
            OnBriefStateChangedEventReceived();

            void OnBriefStateChangedEventReceived()
            {
                Trace.TraceMethodInfo("was raised");
                ResultCode result = _ipmBriefStateProvider.GetActualBriefState(out IpmBriefState briefState);
                if (result == ResultCode.sOk)
                {
                    Trace.TraceMethodInfo("try update IpmBriefState");
                    IpmBriefState = briefState;
                }
                else
                {
                    Trace.TraceMethodInfo($"No ipm brief state");
                    IpmBriefState = null;
                }
            }
        }
        
        #region IBriefLicenseStateProvider

        /// <inheritdoc />
        public bool GetIpmBriefState([MaybeNullWhen(returnValue: false)] out IpmBriefState ipmBriefState)
        {
            ipmBriefState = IpmBriefState;
            // Returns false exactly when the cached state is null, and the out value is then null.
            return ipmBriefState != null;
        }

        /// <inheritdoc />
        public event DataEventHandler<IpmBriefState?> Changed = EmptyDelegate.For<DataEventHandler<IpmBriefState?>>();

        #endregion

        private ComponentTracer Trace { get; } = ComponentTracer.Get(CoreTraceComponents.DetailedLicenseStateProvider);

        private IpmBriefState? IpmBriefState
        {
            get => _ipmBriefState;
            set
            {
                // Raises Changed when going from null to non-null, and when a non-null old value's
                // Equals rejects the new one. Going from null to null, or to an equal value, is
                // ignored.
                if ((_ipmBriefState ==  null && value != null)
                    || _ipmBriefState?.Equals(value) == false)
                {
                    IpmBriefState? oldValue = _ipmBriefState;
                    _ipmBriefState = value;

                    Trace.TraceMethodInfo($"IpmBriefState updated old={oldValue} new={value}");

                    Changed(this, new DataEventArgs<IpmBriefState?>(value));
                }
            }
        }
    }
}
