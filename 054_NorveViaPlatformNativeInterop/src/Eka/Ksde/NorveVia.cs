/*
 * Turns native-interop event interfaces into ordinary .NET events. Each of the six classes
 * implements one events interface, and each interface callback does three things: it raises the
 * matching event, passes any exception thrown by a handler to
 * NativeInteropExceptionPolicy.ProcessExceptionInEventHandler, and returns true. All the classes
 * follow one pattern: when a handler is added to any event of an object whose m_isSubscribed flag
 * is still 0, Subscribe is called once. SetCleanupFunction stores a cleanup pointer and sets that
 * flag to 1, so later adds skip Subscribe. Disposal, through Dispose or the private Destroy, ends
 * in ReleaseResources in every class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows;

using NorveVia.Platform.NativeInterop.Internal;
using NorveVia.Platform.NativeInterop.Internal.Callbacks;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Garratra;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class VpnProviderForcedSwitchScenarioEvents : IVpnProviderForcedSwitchScenarioEvents
    {
        /// <summary>
        /// Backing delegate for OnSwitchStartedEvent; it is null while no handler is attached, and
        /// raise_OnSwitchStartedEvent checks for that.
        /// </summary>
        private OnSwitchStartedHandler m_OnSwitchStartedHandler;
        private OnSwitchInfoUpdatedHandler m_OnSwitchInfoUpdatedHandler;
        private OnSwitchCompletedHandler m_OnSwitchCompletedHandler;

        // Cleanup for this wrapper
        unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Set to 0 by the constructor and to 1 by the first event add or by SetCleanupFunction.
        /// Nothing in this class sets it back to 0, so the event accessors call Subscribe at most
        /// once per instance.
        /// </summary>
        int m_isSubscribed;
        /// <summary>
        /// Starts with no cleanup pointer and the flag at 0, so the first handler added to any of
        /// the three events will call Subscribe.
        /// </summary>
        internal unsafe VpnProviderForcedSwitchScenarioEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Stores the cleanup pointer and marks the object subscribed. If this runs before any
        /// handler is added, the event accessors never call Subscribe, because their
        /// compare-exchange finds 1 instead of 0.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Set subscribed flag to avoid multiple subscriptions
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Throws NotSupportedException for every T unless a derived class overrides it.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The two started/updated handlers receive the switch info passed in by the interface
        /// callback; the completion handler takes no arguments.
        /// </summary>
        public delegate void OnSwitchStartedHandler(VpnProviderForcedSwitchInfo info);
        public delegate void OnSwitchInfoUpdatedHandler(VpnProviderForcedSwitchInfo info);
        public delegate void OnSwitchCompletedHandler();

        public event OnSwitchStartedHandler OnSwitchStartedEvent
        {
            add
            {
                // Combining with a null field yields just the new handler, so the first add needs
                // no special case; adding the same handler twice makes it run twice per raise.
                m_OnSwitchStartedHandler = (OnSwitchStartedHandler)System.Delegate.Combine(m_OnSwitchStartedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    // Only the caller whose CompareExchange saw 0 and stored 1 gets here. For
                    // example, adding to OnSwitchStartedEvent and then to OnSwitchCompletedEvent
                    // calls Subscribe once, because all three events share one flag.
                    Subscribe();
                }
            }
            remove
            {
                // Removes the last matching occurrence of the handler. Removing a handler that was
                // never added leaves the field unchanged, and removing the final one sets it to
                // null. The subscription flag stays at 1 either way.
                m_OnSwitchStartedHandler = (OnSwitchStartedHandler)System.Delegate.Remove(m_OnSwitchStartedHandler, value);
            }
        }

        /// <summary>
        /// SpecialName marks this as the event's raise method; managed code can call it directly to
        /// fire the event without going through the interface.
        /// </summary>
        [SpecialName]
        public void raise_OnSwitchStartedEvent(VpnProviderForcedSwitchInfo info)
        {
            // The field is copied before the null check, so a concurrent remove that nulls the
            // field cannot make the call dereference null.
            var handler = m_OnSwitchStartedHandler;
            if (handler != null)
                handler(info);
        }

        /// <summary>
        /// Returns a one-byte boolean to the interface caller; the value is true whether or not a
        /// handler ran or threw.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProviderForcedSwitchScenarioEvents.OnSwitchStarted(VpnProviderForcedSwitchInfo info)
        {
            try
            {
                raise_OnSwitchStartedEvent(info);
            }
            catch (Exception e)
            {
                // A handler's exception stops here and does not travel back through the interface
                // call. Handlers later in the invocation list than the one that threw do not run
                // for this callback.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }
        public event OnSwitchInfoUpdatedHandler OnSwitchInfoUpdatedEvent
        {
            add
            {
                m_OnSwitchInfoUpdatedHandler = (OnSwitchInfoUpdatedHandler)System.Delegate.Combine(m_OnSwitchInfoUpdatedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    // This event shares the flag with the other two, so adding here triggers
                    // Subscribe only if no event of this object has been subscribed yet.
                    Subscribe();
                }
            }
            remove
            {
                m_OnSwitchInfoUpdatedHandler = (OnSwitchInfoUpdatedHandler)System.Delegate.Remove(m_OnSwitchInfoUpdatedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnSwitchInfoUpdatedEvent(VpnProviderForcedSwitchInfo info)
        {
            // Copied before the null check for the same reason as in raise_OnSwitchStartedEvent.
            var handler = m_OnSwitchInfoUpdatedHandler;
            if (handler != null)
                handler(info);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProviderForcedSwitchScenarioEvents.OnSwitchInfoUpdated(VpnProviderForcedSwitchInfo info)
        {
            try
            {
                raise_OnSwitchInfoUpdatedEvent(info);
            }
            catch (Exception e)
            {
                // Same policy as OnSwitchStarted: the exception is handed off, and the method
                // still returns true.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }
        public event OnSwitchCompletedHandler OnSwitchCompletedEvent
        {
            add
            {
                m_OnSwitchCompletedHandler = (OnSwitchCompletedHandler)System.Delegate.Combine(m_OnSwitchCompletedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                m_OnSwitchCompletedHandler = (OnSwitchCompletedHandler)System.Delegate.Remove(m_OnSwitchCompletedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnSwitchCompletedEvent()
        {
            var handler = m_OnSwitchCompletedHandler;
            if (handler != null)
                handler();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProviderForcedSwitchScenarioEvents.OnSwitchCompleted()
        {
            try
            {
                // Completion carries no payload, so the handler list is invoked with no arguments.
                raise_OnSwitchCompletedEvent();
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }
        /// <summary>
        /// Empty here. The accessors call it on the first add, so an override gets one call per
        /// instance, or none if SetCleanupFunction set the flag first.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        /// <summary>
        /// Private route to the same ReleaseResources call that Dispose makes.
        /// </summary>
        private void Destroy()
        {
            ReleaseResources();
        }
        /// <summary>
        /// Both branches call ReleaseResources, so manual and non-manual disposal behave the same
        /// way in this class.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isManualCall)
        {
            if (isManualCall)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object once it has been
            // disposed explicitly.
            System.GC.SuppressFinalize(this);
        }
    }



    public partial class VpnProviderFreeModeRevocationEvents : IVpnProviderFreeModeRevocationEvents
    {
        /// <summary>
        /// Only delegate in this class; it stays null until the first add.
        /// </summary>
        private OnVpnProviderFreeModeRevocationDetectedHandler m_OnVpnProviderFreeModeRevocationDetectedHandler;

        // Cleanup for this wrapper
        unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// One flag for the single event; it goes from 0 to 1 on the first add or on
        /// SetCleanupFunction.
        /// </summary>
        int m_isSubscribed;
        internal unsafe VpnProviderFreeModeRevocationEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Stores the pointer and sets the flag to 1, which stops the event accessor from ever
        /// calling Subscribe on this instance.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Set subscribed flag to avoid multiple subscriptions
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public delegate void OnVpnProviderFreeModeRevocationDetectedHandler(VpnProviderFreeModeRevocationInfo info);

        public event OnVpnProviderFreeModeRevocationDetectedHandler OnVpnProviderFreeModeRevocationDetectedEvent
        {
            add
            {
                // Appends the handler to the invocation list; a null field simply becomes the new
                // handler.
                m_OnVpnProviderFreeModeRevocationDetectedHandler = (OnVpnProviderFreeModeRevocationDetectedHandler)System.Delegate.Combine(m_OnVpnProviderFreeModeRevocationDetectedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    // Runs once per instance, for whichever caller first moves the flag from 0 to
                    // 1.
                    Subscribe();
                }
            }
            remove
            {
                m_OnVpnProviderFreeModeRevocationDetectedHandler = (OnVpnProviderFreeModeRevocationDetectedHandler)System.Delegate.Remove(m_OnVpnProviderFreeModeRevocationDetectedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnVpnProviderFreeModeRevocationDetectedEvent(VpnProviderFreeModeRevocationInfo info)
        {
            // Copied before the null check, so a handler removed concurrently cannot cause a null
            // call.
            var handler = m_OnVpnProviderFreeModeRevocationDetectedHandler;
            if (handler != null)
                handler(info);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProviderFreeModeRevocationEvents.OnVpnProviderFreeModeRevocationDetected(VpnProviderFreeModeRevocationInfo info)
        {
            try
            {
                raise_OnVpnProviderFreeModeRevocationDetectedEvent(info);
            }
            catch (Exception e)
            {
                // Handler exceptions go to the shared policy, and the callback returns true
                // regardless.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }
        /// <summary>
        /// Empty override point, called at most once through the event accessor.
        /// </summary>
        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            ReleaseResources();
        }
        /// <summary>
        /// Manual and non-manual disposal both call ReleaseResources.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isManualCall)
        {
            if (isManualCall)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }



    public partial class VpnProviderFreeModeRevocationScenarioEvents : IVpnProviderFreeModeRevocationScenarioEvents
    {
        /// <summary>
        /// Two delegates, one for each revocation event; each is null until a handler is added to
        /// it.
        /// </summary>
        private OnRevocationStartedHandler m_OnRevocationStartedHandler;
        private OnRevocationCompletedHandler m_OnRevocationCompletedHandler;

        // Cleanup for this wrapper
        unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Shared by both events, so Subscribe runs on the first add to either one; for example,
        /// after a RevocationCompleted add, a later RevocationStarted add does not call it again.
        /// </summary>
        int m_isSubscribed;
        internal unsafe VpnProviderFreeModeRevocationScenarioEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Set subscribed flag to avoid multiple subscriptions
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The started handler receives the revocation info; the completed handler receives
        /// nothing.
        /// </summary>
        public delegate void OnRevocationStartedHandler(VpnProviderFreeModeRevocationInfo info);
        public delegate void OnRevocationCompletedHandler();

        public event OnRevocationStartedHandler OnRevocationStartedEvent
        {
            add
            {
                m_OnRevocationStartedHandler = (OnRevocationStartedHandler)System.Delegate.Combine(m_OnRevocationStartedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    // Runs only if neither event of this object has been subscribed and
                    // SetCleanupFunction has not run.
                    Subscribe();
                }
            }
            remove
            {
                m_OnRevocationStartedHandler = (OnRevocationStartedHandler)System.Delegate.Remove(m_OnRevocationStartedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnRevocationStartedEvent(VpnProviderFreeModeRevocationInfo info)
        {
            var handler = m_OnRevocationStartedHandler;
            if (handler != null)
                handler(info);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProviderFreeModeRevocationScenarioEvents.OnRevocationStarted(VpnProviderFreeModeRevocationInfo info)
        {
            try
            {
                // Wrapped so that any handler exception is handed to NativeInteropExceptionPolicy
                // instead of leaving the interface method.
                raise_OnRevocationStartedEvent(info);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }
        public event OnRevocationCompletedHandler OnRevocationCompletedEvent
        {
            add
            {
                m_OnRevocationCompletedHandler = (OnRevocationCompletedHandler)System.Delegate.Combine(m_OnRevocationCompletedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                // Removing the last handler nulls the field, and raising the event afterwards does
                // nothing.
                m_OnRevocationCompletedHandler = (OnRevocationCompletedHandler)System.Delegate.Remove(m_OnRevocationCompletedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnRevocationCompletedEvent()
        {
            var handler = m_OnRevocationCompletedHandler;
            if (handler != null)
                handler();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnProviderFreeModeRevocationScenarioEvents.OnRevocationCompleted()
        {
            try
            {
                // Same pattern with no payload: invoke, hand off any exception, return true.
                raise_OnRevocationCompletedEvent();
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }
        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            ReleaseResources();
        }
        /// <summary>
        /// Both branches call ReleaseResources.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isManualCall)
        {
            if (isManualCall)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }



    public partial class VpnReadinessStateEvents : IVpnReadinessStateEvents
    {
        /// <summary>
        /// Holds the handlers for readiness-state changes; it is null when none are attached.
        /// </summary>
        private OnReadinessStateChangedHandler m_OnReadinessStateChangedHandler;

        // Cleanup for this wrapper
        unsafe CleanupFunctor* m_cleanupFunction;
        int m_isSubscribed;
        internal unsafe VpnReadinessStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Set subscribed flag to avoid multiple subscriptions
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Handlers receive the new ReadinessState exactly as the interface callback passes it in.
        /// </summary>
        public delegate void OnReadinessStateChangedHandler(ReadinessState state);

        public event OnReadinessStateChangedHandler OnReadinessStateChangedEvent
        {
            add
            {
                m_OnReadinessStateChangedHandler = (OnReadinessStateChangedHandler)System.Delegate.Combine(m_OnReadinessStateChangedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    // First add on this instance calls Subscribe, unless the flag is already 1.
                    Subscribe();
                }
            }
            remove
            {
                m_OnReadinessStateChangedHandler = (OnReadinessStateChangedHandler)System.Delegate.Remove(m_OnReadinessStateChangedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnReadinessStateChangedEvent(ReadinessState state)
        {
            // The field is read once into a local, so the null check and the call see the same
            // delegate.
            var handler = m_OnReadinessStateChangedHandler;
            if (handler != null)
                handler(state);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnReadinessStateEvents.OnReadinessStateChanged(ReadinessState state)
        {
            try
            {
                raise_OnReadinessStateChangedEvent(state);
            }
            catch (Exception e)
            {
                // Handler exceptions are handed to the shared policy; the interface method still
                // returns true.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            return true;
        }
        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            ReleaseResources();
        }
        /// <summary>
        /// Disposal takes the same ReleaseResources path whatever isManualCall is.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isManualCall)
        {
            if (isManualCall)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }



    public partial class TrafficLeakPreventionStateEvents : ITrafficLeakPreventionStateEvents
    {
        /// <summary>
        /// Holds the handlers for changes in the blocked state; it is null until the first add.
        /// </summary>
        private OnTrafficBlockedStateChangedHandler m_OnTrafficBlockedStateChangedHandler;

        // Cleanup for this wrapper
        unsafe CleanupFunctor* m_cleanupFunction;
        int m_isSubscribed;
        internal unsafe TrafficLeakPreventionStateEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Set subscribed flag to avoid multiple subscriptions
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The isBlocked argument is marshaled as a one-byte boolean.
        /// </summary>
        public delegate void OnTrafficBlockedStateChangedHandler([MarshalAs(UnmanagedType.U1)] bool isBlocked);

        public event OnTrafficBlockedStateChangedHandler OnTrafficBlockedStateChangedEvent
        {
            add
            {
                m_OnTrafficBlockedStateChangedHandler = (OnTrafficBlockedStateChangedHandler)System.Delegate.Combine(m_OnTrafficBlockedStateChangedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    // Called once, by the add whose compare-exchange moves the flag from 0 to 1.
                    Subscribe();
                }
            }
            remove
            {
                m_OnTrafficBlockedStateChangedHandler = (OnTrafficBlockedStateChangedHandler)System.Delegate.Remove(m_OnTrafficBlockedStateChangedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnTrafficBlockedStateChangedEvent([MarshalAs(UnmanagedType.U1)] bool isBlocked)
        {
            // Snapshot of the handler list taken before the null check.
            var handler = m_OnTrafficBlockedStateChangedHandler;
            if (handler != null)
                handler(isBlocked);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ITrafficLeakPreventionStateEvents.OnTrafficBlockedStateChanged([MarshalAs(UnmanagedType.U1)] bool isBlocked)
        {
            try
            {
                // The incoming isBlocked value is passed straight to every handler.
                raise_OnTrafficBlockedStateChangedEvent(isBlocked);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // True is returned even when a handler threw and its exception went to the policy.
            return true;
        }
        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            ReleaseResources();
        }
        /// <summary>
        /// Both branches call ReleaseResources.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isManualCall)
        {
            if (isManualCall)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }



    public partial class VpnFeedbackTriggerEvents : IVpnFeedbackTriggerEvents
    {
        /// <summary>
        /// Holds the handlers for active-trigger changes; it is null until one is added.
        /// </summary>
        private OnActiveTriggerChangedHandler m_OnActiveTriggerChangedHandler;

        // Cleanup for this wrapper
        unsafe CleanupFunctor* m_cleanupFunction;
        int m_isSubscribed;
        internal unsafe VpnFeedbackTriggerEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Set subscribed flag to avoid multiple subscriptions
            m_isSubscribed = 1;
        }

        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Handlers receive the newly active VpnFeedbackTrigger.
        /// </summary>
        public delegate void OnActiveTriggerChangedHandler(VpnFeedbackTrigger newActiveTrigger);

        public event OnActiveTriggerChangedHandler OnActiveTriggerChangedEvent
        {
            add
            {
                m_OnActiveTriggerChangedHandler = (OnActiveTriggerChangedHandler)System.Delegate.Combine(m_OnActiveTriggerChangedHandler, value);
                // Subscribe to underlying interface first time we get a subscription
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    // Runs once per instance through the accessor, and never runs if
                    // SetCleanupFunction ran first.
                    Subscribe();
                }
            }
            remove
            {
                m_OnActiveTriggerChangedHandler = (OnActiveTriggerChangedHandler)System.Delegate.Remove(m_OnActiveTriggerChangedHandler, value);
            }
        }

        [SpecialName]
        public void raise_OnActiveTriggerChangedEvent(VpnFeedbackTrigger newActiveTrigger)
        {
            // Read once so that the null check and the invocation see the same delegate.
            var handler = m_OnActiveTriggerChangedHandler;
            if (handler != null)
                handler(newActiveTrigger);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IVpnFeedbackTriggerEvents.OnActiveTriggerChanged(VpnFeedbackTrigger newActiveTrigger)
        {
            try
            {
                // The trigger value is forwarded unchanged to every attached handler.
                raise_OnActiveTriggerChangedEvent(newActiveTrigger);
            }
            catch (Exception e)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }
            // The caller always gets true back from this method.
            return true;
        }
        protected virtual void Subscribe()
        {
        }

        private void Destroy()
        {
            ReleaseResources();
        }
        /// <summary>
        /// Manual and non-manual disposal both reach ReleaseResources.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isManualCall)
        {
            if (isManualCall)
            {
                ReleaseResources();
            }
            else
            {
                ReleaseResources();
            }
        }
        /// <summary>
        /// Public entry point: disposes manually, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
