/*
 * Routes notifications raised by native code to managed listener objects, one static method for
 * each notification. Each stub struct holds a GCHandle pointer in _impl. The init overloads store
 * a listener as that handle's Target, and the callback methods later read the Target back, cast it
 * to the expected interface, convert the native arguments and call the listener. A listener's bool
 * answer becomes RTL_S_OK or RTL_S_NOTIFY_EVENT_NOT_PROCESSED, and an exception goes to
 * NativeInteropExceptionPolicy before eUnknownException is returned. A callback reports its event
 * as not processed until init has set a listener of the matching type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NativeInterop = NorveVia.Platform.NativeInterop;

internal partial class Module1
{

        /// <summary>
        /// Gets its result in three steps: it reads the subscriber from the handle, converts
        /// reportType with ConvertTo_ReportType and the folder path with ConvertTo_UnicodeString,
        /// then turns the subscriber's bool into a result code. True gives RTL_S_OK and false gives
        /// RTL_S_NOTIFY_EVENT_NOT_PROCESSED. Most callbacks below follow this same shape and differ
        /// only in the interface and the converters they use.
        /// </summary>
        internal static unsafe Int32 OnErrorReportCreated(NativeInterop.Eka.Bl.ProductUpdate.ErrorReportNotificationsStub* _this, eka.arc reportType, eka.types.ei* filesFodlerPath) 
        {
            // _impl must hold a valid GCHandle value, because the conversion from IntPtr to
            // GCHandle happens before the try block. The `as` cast gives null when Target is unset
            // and also when it holds an object that does not implement this interface, and both
            // cases take the early return below.
            NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            // Both argument conversions run inside the call expression, so any exception from them
            // or from the subscriber is caught here and passed to the policy.
            try 
            {
                return subscriber.OnErrorReportCreated(ConvertTo_ReportType(reportType), ConvertTo_UnicodeString(filesFodlerPath))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                // If the policy method returns instead of throwing, control leaves the catch and
                // reaches the eUnknownException return below.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            // Reached only after a caught exception. ResultCode is an enum, so it is cast to int
            // to fit the Int32 return type the native side expects.
            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Binds a listener by assigning Target on the handle that already sits in _impl. No handle
        /// is allocated here, so _impl must hold one beforehand. The GCHandle struct is a copy, but
        /// Target writes to the runtime's handle entry, so later callbacks that read the same _impl
        /// see the new listener. Assigning null unbinds it, and after that every callback on this
        /// stub returns RTL_S_NOTIFY_EVENT_NOT_PROCESSED.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.Tracer.TracerEventsStub* _this, NativeInterop.Eka.Tracer.ITracerEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// Takes no arguments besides the stub, so there is nothing to convert. The result depends
        /// only on whether a tracer listener is bound and on the bool it returns.
        /// </summary>
        internal static unsafe Int32 OnTraceEnabled(NativeInterop.Eka.Tracer.TracerEventsStub* _this) 
        {
            NativeInterop.Eka.Tracer.ITracerEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Tracer.ITracerEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnTraceEnabled()
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the news-notification listener in the stub's handle.
        /// ShouldShowNewsNotificationsChanged finds it there later.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.ProductPlatform.Bl.ShowNewsNotificationsEventsStub* _this, NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// The MarshalAs U1 attribute makes shouldShowNow arrive as a one-byte bool. It is passed
        /// to the subscriber unchanged, with no converter.
        /// </summary>
        internal static unsafe Int32 ShouldShowNewsNotificationsChanged(NativeInterop.Eka.ProductPlatform.Bl.ShowNewsNotificationsEventsStub* _this, [MarshalAs(UnmanagedType.U1)]bool shouldShowNow) 
        {
            NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.ShouldShowNewsNotificationsChanged(shouldShowNow)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the grace-period listener so that OnGracePeriodStateChanged can find it through
        /// _impl.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.Bl.BasesGracePeriodEventsStub* _this, NativeInterop.Eka.Bl.IBasesGracePeriodEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// Here the flag arrives as a pointer and not as a marshalled bool, so the method reads the
        /// pointed-to value itself before calling the subscriber.
        /// </summary>
        internal static unsafe Int32 OnGracePeriodStateChanged(NativeInterop.Eka.Bl.BasesGracePeriodEventsStub* _this, bool* areBasesInGracePeriod) 
        {
            NativeInterop.Eka.Bl.IBasesGracePeriodEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.IBasesGracePeriodEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                // Reads exactly one byte through the pointer and treats any nonzero value as true.
                // A byte of 0x01 or 0x02 gives true and 0x00 gives false, whatever the stored byte
                // holds. The read happens inside the try block.
                return subscriber.OnGracePeriodStateChanged(*(byte*)areBasesInGracePeriod != 0)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// One handle serves both OnIpmPreferencesChanged and OnIpmContentReadExpirationChanged, so
        /// a single IIpmUserPreferencesEvents listener receives both notifications.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesEventsStub* _this, NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// A parameterless notification. The subscriber's bool alone decides between RTL_S_OK and
        /// RTL_S_NOTIFY_EVENT_NOT_PROCESSED.
        /// </summary>
        internal static unsafe Int32 OnIpmPreferencesChanged(NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesEventsStub* _this) 
        {
            NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnIpmPreferencesChanged()
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Dereferences the native datetime_t and converts it to a DateTime before calling the
        /// subscriber. Both steps sit inside the try block, so a failing conversion is handled by
        /// the exception policy.
        /// </summary>
        internal static unsafe Int32 OnIpmContentReadExpirationChanged(NativeInterop.Eka.ProductPlatform.Ipm.IpmUserPreferencesEventsStub* _this, datetime_t* nextReadExpiration) 
        {
            NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                // Copies the native struct into a local, so ConvertTo_Datetime works on that value
                // and not on the native memory behind the pointer.
                datetime_t dt = *nextReadExpiration;
                DateTime nextReadExpirationDateTime = ConvertTo_Datetime(dt);

                return subscriber.OnIpmContentReadExpirationChanged(nextReadExpirationDateTime)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the GUI restart listener that OnRestartGuiSafelyRequest reads back.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.ProductPlatform.GuiRestartControlEventsStub* _this, NativeInterop.Eka.ProductPlatform.IGuiRestartControlEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// forceReboot is marshalled as a one-byte bool and passed straight to the subscriber. This
        /// method does not act on the flag itself.
        /// </summary>
        internal static unsafe Int32 OnRestartGuiSafelyRequest(NativeInterop.Eka.ProductPlatform.GuiRestartControlEventsStub* _this, [MarshalAs(UnmanagedType.U1)]bool forceReboot) 
        {
            NativeInterop.Eka.ProductPlatform.IGuiRestartControlEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.ProductPlatform.IGuiRestartControlEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnRestartGuiSafelyRequest(forceReboot)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the network-state listener. Internet-state events use a separate stub with its
        /// own handle and its own init overload below.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.NetworkStateProvider.NetworkStateEventsStub* _this, NativeInterop.Eka.NetworkStateProvider.INetworkStateEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// Maps the native eka.arf value with ConvertTo_NetworkState before the call. The
        /// conversion is part of the call expression, so it runs inside the try block.
        /// </summary>
        internal static unsafe Int32 OnNetworkStateChanged(NativeInterop.Eka.NetworkStateProvider.NetworkStateEventsStub* _this, eka.arf newState) 
        {
            NativeInterop.Eka.NetworkStateProvider.INetworkStateEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.NetworkStateProvider.INetworkStateEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnNetworkStateChanged(ConvertTo_NetworkState(newState))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the internet-state listener. Its handle is separate from the network-state stub,
        /// so the two listeners are bound independently.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.NetworkStateProvider.InternetStateEventsStub* _this, NativeInterop.Eka.NetworkStateProvider.IInternetStateEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// Uses the same ConvertTo_NetworkState converter as OnNetworkStateChanged, so both events
        /// give their subscribers values of the same managed type.
        /// </summary>
        internal static unsafe Int32 OnInternetStateChanged(NativeInterop.Eka.NetworkStateProvider.InternetStateEventsStub* _this, eka.arf newState) 
        {
            NativeInterop.Eka.NetworkStateProvider.IInternetStateEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.NetworkStateProvider.IInternetStateEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnInternetStateChanged(ConvertTo_NetworkState(newState))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Converts the native eka.types.avv list of SSO providers to an IList of SsoProviderOption
        /// and passes it to the subscriber.
        /// </summary>
        internal static unsafe Int32 OnResult(NativeInterop.Eka.Bl.SsoRequestResultStub* _this, eka.types.avv* ssoProviders) 
        {
            NativeInterop.Eka.Bl.ISsoRequestResult subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.ISsoRequestResult;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            // This conversion runs before the try block, so an exception from
            // ConvertTo_SsoProviders is not passed to the exception policy. It leaves this method
            // and does not become eUnknownException.
            IList<NativeInterop.Eka.Bl.SsoProviderOption> ssoProvidersCS = ConvertTo_SsoProviders(ssoProviders);

            try 
            {
                return subscriber.OnResult(ssoProvidersCS)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// The @ prefix lets the C# keyword `event` serve as a parameter name. The native
        /// TouchEvent pointer is converted with ConvertTo_TouchEvent inside the try block.
        /// </summary>
        internal static unsafe Int32 OnTouch(NativeInterop.Eka.Klif.SecureTouch.SecureTouchHandlerStub* _this, klif.secure_touch.TouchEvent* @event) 
        {
            NativeInterop.Eka.Klif.SecureTouch.ISecureTouchHandler subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Klif.SecureTouch.ISecureTouchHandler;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnTouch(ConvertTo_TouchEvent(@event))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the notification-center listener that OnChanged reads back.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.Bl.NotificationCenter.NotificationsProviderEventsStub* _this, NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// Takes two native arguments: a group list converted with ConvertToList_Group and a
        /// protection status converted with ConvertTo_AggregatedProtectionStatus.
        /// </summary>
        internal static unsafe Int32 OnChanged(NativeInterop.Eka.Bl.NotificationCenter.NotificationsProviderEventsStub* _this, eka.types.arh* groups, bl.notification_center.AggregatedProtectionStatus* status) 
        {
            NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            // The group list is converted before the try block, so an exception from
            // ConvertToList_Group is not handled by the policy. The status conversion sits inside
            // the call and is handled.
            IList<NativeInterop.Eka.Bl.NotificationCenter.Group> groupsCS = ConvertToList_Group(groups);

            try 
            {
                return subscriber.OnChanged(groupsCS, ConvertTo_AggregatedProtectionStatus(status))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores one listener for all four drive-health callbacks below, since they share this
        /// stub type and read the same handle.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.Bl.DriveHealthMonitor.DriveHealthMonitorEventsStub* _this, NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// Converts the native drive id with ConvertTo_UnicodeString, the same converter that
        /// DriveDisconnected uses, so both events identify a drive by the same managed string.
        /// isBad is passed unchanged.
        /// </summary>
        internal static unsafe Int32 DriveStateChanged(NativeInterop.Eka.Bl.DriveHealthMonitor.DriveHealthMonitorEventsStub* _this, eka.types.fb* id, [MarshalAs(UnmanagedType.U1)]bool isBad) 
        {
            NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.DriveStateChanged(ConvertTo_UnicodeString(id), isBad)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Converts the full native DriveHealthInformation struct, passing the pointer to
        /// ConvertTo_DriveHealthInformation. The other drive events pass only an id or a state.
        /// </summary>
        internal static unsafe Int32 DriveConnected(NativeInterop.Eka.Bl.DriveHealthMonitor.DriveHealthMonitorEventsStub* _this, bl.drive_health_monitor.DriveHealthInformation* drive) 
        {
            NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.DriveConnected(ConvertTo_DriveHealthInformation(drive))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Sends only the converted drive id. A subscriber that wants to pair this with
        /// DriveConnected must match it against the id held in the DriveHealthInformation it
        /// received then.
        /// </summary>
        internal static unsafe Int32 DriveDisconnected(NativeInterop.Eka.Bl.DriveHealthMonitor.DriveHealthMonitorEventsStub* _this, eka.types.fb* id) 
        {
            NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.DriveDisconnected(ConvertTo_UnicodeString(id))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Dereferences cacheState and passes the value, not the pointer, to
        /// ConvertTo_DiskCacheState. The dereference happens inside the try block.
        /// </summary>
        internal static unsafe Int32 DriveCacheStateChanged(NativeInterop.Eka.Bl.DriveHealthMonitor.DriveHealthMonitorEventsStub* _this, eka.ark* cacheState) 
        {
            NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.DriveCacheStateChanged(ConvertTo_DiskCacheState(*cacheState))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Backup task callbacks share one IBackupTaskCallback subscriber through this stub. The
        /// state is dereferenced and converted with ConvertTo_BackupTaskState inside the try block.
        /// </summary>
        internal static unsafe Int32 TaskStateChanged(NativeInterop.Eka.Backup.Facade.HdhmTask.BackupTaskCallbackStub* _this, eka.arl* state) 
        {
            NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.TaskStateChanged(ConvertTo_BackupTaskState(*state))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Passes the statistics pointer to ConvertTo_BackupTaskStatistics, which builds the
        /// managed value that the subscriber receives.
        /// </summary>
        internal static unsafe Int32 StatisticsChanged(NativeInterop.Eka.Backup.Facade.HdhmTask.BackupTaskCallbackStub* _this, backup.oneshot_backup_task.BackupTaskStatistics* statistics) 
        {
            NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.StatisticsChanged(ConvertTo_BackupTaskStatistics(statistics))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// itemId is a plain ulong and is passed on unchanged. BackupCompleted passes its id in the
        /// same way, so a subscriber can pair a start with its completion by equal ids.
        /// </summary>
        internal static unsafe Int32 BackupStarted(NativeInterop.Eka.Backup.Facade.HdhmTask.BackupTaskCallbackStub* _this, ulong itemId) 
        {
            NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.BackupStarted(itemId)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Mirrors BackupStarted, with the same subscriber lookup and the same bool-to-result
        /// mapping.
        /// </summary>
        internal static unsafe Int32 BackupCompleted(NativeInterop.Eka.Backup.Facade.HdhmTask.BackupTaskCallbackStub* _this, ulong itemId) 
        {
            NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.BackupCompleted(itemId)
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Converts the crawler's native PathData with ConvertTo_PathData inside the try block,
        /// then maps the subscriber's bool to a result code.
        /// </summary>
        internal static unsafe Int32 PathDataUpdated(NativeInterop.Eka.Backup.PathCrawler.LocalFilesCrawlerCallbackStub* _this, backup.path_crawler.PathData* item) 
        {
            NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerCallback subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerCallback;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.PathDataUpdated(ConvertTo_PathData(item))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Unlike the other callbacks, this one returns the subscriber's own ResultCode and not a
        /// bool mapping. With no subscriber it returns the literal 1 instead of
        /// RTL_S_NOTIFY_EVENT_NOT_PROCESSED.
        /// </summary>
        internal static unsafe Int32 Execute(NativeInterop.Eka.UiExecutor.UIActionExecutorStub* _this, eka.ck* uiAction) 
        {
            NativeInterop.Eka.UiExecutor.IUIActionExecutor subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.UiExecutor.IUIActionExecutor;
            if (subscriber == null)
                return 1;

            // The action is wrapped as an EkaStruct before the try block, so an exception from
            // ConvertTo_EkaStruct is not handled by the exception policy.
            NativeInterop.Details.EkaStruct UIActionExecutor_Execute_1_ref_wrapper = ConvertTo_EkaStruct(uiAction);

            try 
            {
                NativeInterop.Eka.ResultCode result;

                result = subscriber.Execute(UIActionExecutor_Execute_1_ref_wrapper);
                // Every code passes through as its integer value except eImportPartiallySucceded,
                // which becomes eFail. A returned eFail stays eFail, eImportPartiallySucceded also
                // gives eFail, and any other code keeps its own value.
                return (Int32)(result != NativeInterop.Eka.ResultCode.eImportPartiallySucceded ? result : NativeInterop.Eka.ResultCode.eFail);
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the draft-task listener that OnDraftCreated, OnDraftUpdated and OnDraftDeleted
        /// all read through the same handle.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.Backup.DraftBackupTaskProviderEventsStub* _this, NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

        /// <summary>
        /// Creation and update both convert with ConvertTo_DraftBackupTaskInfo, so the subscriber
        /// receives the same managed type for both events.
        /// </summary>
        internal static unsafe Int32 OnDraftCreated(NativeInterop.Eka.Backup.DraftBackupTaskProviderEventsStub* _this, backup.DraftBackupTaskInfo* draftInfo) 
        {
            NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnDraftCreated(ConvertTo_DraftBackupTaskInfo(draftInfo))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Same conversion as OnDraftCreated. Only the subscriber method that is called differs.
        /// </summary>
        internal static unsafe Int32 OnDraftUpdated(NativeInterop.Eka.Backup.DraftBackupTaskProviderEventsStub* _this, backup.DraftBackupTaskInfo* draftInfo) 
        {
            NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnDraftUpdated(ConvertTo_DraftBackupTaskInfo(draftInfo))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// A deletion carries only the draft id, which ConvertTo_UnicodeString turns into a managed
        /// string for the subscriber.
        /// </summary>
        internal static unsafe Int32 OnDraftDeleted(NativeInterop.Eka.Backup.DraftBackupTaskProviderEventsStub* _this, eka.types.ei* draft_id) 
        {
            NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents subscriber = ((GCHandle)new IntPtr(_this->_impl)).Target as NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents;
            if (subscriber == null)
                return eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;

            try 
            {
                return subscriber.OnDraftDeleted(ConvertTo_UnicodeString(draft_id))
                            ? eka.result_code.V.RTL_S_OK
                            : eka.result_code.V.RTL_S_NOTIFY_EVENT_NOT_PROCESSED;
            }
            catch (Exception e)
            {                
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
            }

            return (int)global::NorveVia.Platform.NativeInterop.Eka.ResultCode.eUnknownException;
        }

        /// <summary>
        /// Stores the storage-manager listener in the stub's handle, using the same Target
        /// assignment as every other init overload.
        /// </summary>
        internal static unsafe void init(NativeInterop.Eka.Backup.StorageManagerEventsStub* _this, NativeInterop.Eka.Backup.IStorageManagerEvents listener) 
        {
            GCHandle nativeObjectHandle = (GCHandle)new IntPtr(_this->_impl);
            nativeObjectHandle.Target = listener;
        }

}
