/*
 * Connects native pointers to managed objects for the interop layer. Two methods take the native
 * address held by an EkaStruct and read it as a typed device-control struct. Two methods read or
 * free a GCHandle stored in the first eight bytes of a ClrRecord23, and ReleaseNativeHandle passes
 * the first eight bytes of an InteropHandle on to vzd. Four methods pass value operations on
 * InternalValue to native helpers after casting to variant_t. Most of the remaining methods wrap a
 * native interface pointer in a managed interface by calling rpf with the pointer, a per-interface
 * constant and a service locator. Once FreeGcHandle has run on a record, GetDeviceStateEvents must
 * not read that record, because its handle slot is then zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;
using msclr.interop.details;
using NorveVia.Platform.NativeInterop.Details;
internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the address in value.NativeValue as a DeviceEmergencyAccessRule without copying it, so
    /// reads and writes through the result act on the native memory itself and are valid only while
    /// that memory exists.
    /// </summary>
    internal static product.facade.device_control.DeviceEmergencyAccessRule* ToDeviceEmergencyAccessRule(EkaStruct value)
    {
        // A null wrapper throws ArgumentException instead of NullReferenceException. A non-null
        // wrapper whose NativeValue is zero passes this check and returns a null pointer.
        if (value == null) throw new ArgumentException("failed: value != nullptr");

        return  (product.facade.device_control.DeviceEmergencyAccessRule*)  value.NativeValue.ToPointer();
    }
    /// <summary>
    /// Does the same as the rule conversion but types the result as a
    /// DeviceEmergencyAccessContainer. The pointer cast alone decides how the memory is read.
    /// </summary>
    internal static product.facade.device_control.DeviceEmergencyAccessContainer* ToDeviceEmergencyAccessContainer(EkaStruct value)
    {
        if (value == null) throw new ArgumentException("failed: value != nullptr");

        return  (product.facade.device_control.DeviceEmergencyAccessContainer*)  value.NativeValue.ToPointer();
    }
    /// <summary>
    /// The record's first eight bytes hold the IntPtr form of a GCHandle. Converting that value
    /// back to a handle and reading Target returns the managed object the handle keeps alive.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents GetDeviceStateEvents(ClrRecord23* record)
    {
        IntPtr handleValue = new IntPtr(*(long*)record);
        // If the slot is zero, as it is after FreeGcHandle, this conversion throws
        // InvalidOperationException, because GCHandle does not accept a zero value.
        var handle = (GCHandle)handleValue;
        // The cast throws InvalidCastException if the target does not implement
        // IDeviceStateEvents. The handle stays allocated either way, because this method only
        // reads it.
        return (global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents)handle.Target;
    }
    /// <summary>
    /// Ends the lifetime that GetDeviceStateEvents relies on. Once this has run, the object behind
    /// the handle can be collected when nothing else refers to it.
    /// </summary>
    internal static void FreeGcHandle(ClrRecord23* record)
    {
        IntPtr handleValue = new IntPtr(*(long*)record);
        var handle = (GCHandle)handleValue;
        // Free releases the handle itself. The slot is cleared next, so a second call reads zero
        // and fails in the conversion above instead of acting on a stale handle value.
        handle.Free();
        *(long*)record = 0L;
    }
    internal static void ReleaseNativeHandle(InteropHandle* handle)
    {
        // Reads the first eight bytes of the handle as a long and passes that value to vzd. The
        // slot is not cleared here, unlike in FreeGcHandle.
        vzd(*(long*)handle);
    }
    /// <summary>
    /// AssignValue, MoveValue and ResetValue each return the target pointer they were given, so the
    /// result can serve as the value of an assignment expression.
    /// </summary>
    internal static product_platform.notification_center.helpers.InternalValue* AssignValue(product_platform.notification_center.helpers.InternalValue* target, product_platform.notification_center.helpers.InternalValue* source)
    {
        // Both pointers are cast to variant_t, so the layout of InternalValue has to match
        // variant_t. ajay receives the target first and the source second.
        ajay((NativeLayouts.types.variant_t*)target, (NativeLayouts.types.variant_t*)source);
        return ((product_platform.notification_center.helpers.InternalValue*)target);
    }
    /// <summary>
    /// Clears the value through absl, then deletes its storage only if bit 0 of flags is set. For
    /// example, flags 0 or 2 leave the memory allocated, while flags 1 or 3 also delete it.
    /// </summary>
    internal static void* DisposeValue(product_platform.notification_center.helpers.InternalValue* value, uint flags)
    {
        absl((NativeLayouts.types.variant_t*)value);
        // delete is given a size of 56. When the bit is set, the address returned afterwards no
        // longer points to live storage.
        if ((flags & 1U) != 0U) delete(value, 56UL);
        return (void*)(value);
    }
    [SpecialName]
    internal static product_platform.notification_center.helpers.InternalValue* MoveValue(product_platform.notification_center.helpers.InternalValue* target, product_platform.notification_center.helpers.InternalValue* source)
    {
        // This call passes a source pointer as well, so C# overload resolution picks the
        // two-argument abry, unlike in ResetValue.
        abry((NativeLayouts.types.variant_t*)target, (NativeLayouts.types.variant_t*)source);
        return ((product_platform.notification_center.helpers.InternalValue*)target);
    }
    internal static product_platform.notification_center.helpers.InternalValue* ResetValue(product_platform.notification_center.helpers.InternalValue* target)
    {
        // Only the target is passed here, so the single-argument abry overload runs.
        abry((NativeLayouts.types.variant_t*)target);
        return ((product_platform.notification_center.helpers.InternalValue*)target);
    }
    /// <summary>
    /// Wraps a native authorization controller pointer. A null pointer returns null without calling
    /// rpf. Otherwise rpf receives the pointer as IObject*, this interface's constant and the
    /// locator, and its result is cast to the managed interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController ToAuthorizationController(keyboard_authorization.IAuthorizationController* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // The cast throws InvalidCastException at run time if rpf returns an object that does not
        // implement this managed interface.
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController)rpf((NativeLayouts.IObject*)value, 2076218235U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Follows the same pattern for the input processor. Only value is tested, so the locator
    /// reaches rpf exactly as given, even when it is null.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputProcessor ToInputProcessor(keyboard_authorization.IInputProcessor* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputProcessor)rpf((NativeLayouts.IObject*)value, 1096069875U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// A C# cast between unmanaged pointer types does not adjust the address, so rpf receives the
    /// same address as the session pointer.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession ToCryptoArchiveSession(file_encryption.ICryptoArchiveSession* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.FileEncryption.ICryptoArchiveSession)rpf((NativeLayouts.IObject*)value, 3143267056U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// The storage writer and reader conversions below use different constants and different
    /// parameter types, so the compiler rejects a writer pointer passed to the reader conversion.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter ToKsnApprovalStorageWriter(watchdog.patch_management.IKsnApprovalStorageWriter* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageWriter)rpf((NativeLayouts.IObject*)value, 638568869U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts the storage reader pointer into its managed reader interface. A null pointer again
    /// short-circuits to null.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader ToKsnApprovalStorageReader(watchdog.patch_management.IKsnApprovalStorageReader* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.IKsnApprovalStorageReader)rpf((NativeLayouts.IObject*)value, 2106628123U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// This method neither adds nor releases a reference on the native exit lock guard itself. Only
    /// rpf's behaviour can affect the guard's native lifetime.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard ToProductExitLockGuard(product_platform.IProductExitLockGuard* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductExitLockGuard)rpf((NativeLayouts.IObject*)value, 1918003644U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts the multi-product notification lock guard. As with the exit guard, null input gives
    /// a null result and skips rpf.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard ToMultiProductNotificationLockGuard(product_platform.IMultiProductNotificationLockGuard* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IMultiProductNotificationLockGuard)rpf((NativeLayouts.IObject*)value, 3144974455U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// The managed result lives in the Product namespace of the interop layer, while its input is
    /// the native product.IRequestController.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Product.IRequestController ToRequestController(product.IRequestController* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Product.IRequestController)rpf((NativeLayouts.IObject*)value, 2598499685U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps the async operation controller. Its native type comes from NativeLayouts rather than a
    /// feature namespace, but the conversion path is the same.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController ToAsyncOperationController(NativeLayouts.IAsyncOperationController* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController)rpf((NativeLayouts.IObject*)value, 4018196012U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts an ICancellable pointer. The result is the managed ICancellable, or null when the
    /// native pointer is null.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ICancellable ToCancellable(NativeLayouts.ICancellable* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ICancellable)rpf((NativeLayouts.IObject*)value, 3145775383U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Takes the v2 completion callback interface of the task manager. The managed target type
    /// comes from the matching V2 namespace.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback ToRequestCompleteCallback(app_core.task_manager.v2.IRequestCompleteCallback* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IRequestCompleteCallback)rpf((NativeLayouts.IObject*)value, 1032288045U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a resolver queue pointer. The pointer is never dereferenced here, only handed on to
    /// rpf.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue ToActionRequestResolverQueue(product_platform.IActionRequestResolverQueue* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IActionRequestResolverQueue)rpf((NativeLayouts.IObject*)value, 1609814555U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a client session facade. The service locator is only forwarded, so two calls with
    /// different locators give rpf different context for the same pointer.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade ToClientSessionFacade(product.ksvla.viis.IClientSessionFacade* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade)rpf((NativeLayouts.IObject*)value, 603592388U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts an activation handler pointer into the managed handler interface. The explicit cast
    /// is the only type check made in this method.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler ToActivationHandler(bl.activation.IActivationHandler* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler)rpf((NativeLayouts.IObject*)value, 1945115259U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps the startup scenario state holder. No state is read or cached here, so each call
    /// reaches rpf again for a non-null pointer.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateHolder ToStartupScenarioStateHolder(bl.IStartupScenarioStateHolder* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateHolder)rpf((NativeLayouts.IObject*)value, 974005167U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a reply pointer from the bl namespace. The null check happens before the cast to
    /// IObject*, so rpf never sees null.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply ToXmppReply(bl.IXmppReply* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Bl.IXmppReply)rpf((NativeLayouts.IObject*)value, 1705186738U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps an access control pointer from the app_ctrl avstream monitor namespace into its
    /// managed counterpart.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessControl ToAccessControl(app_ctrl.avstream_monitor.IAccessControl* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessControl)rpf((NativeLayouts.IObject*)value, 4227729279U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a product installer pointer from the kis.ui namespace. The downloader and
    /// integration service conversions further down use the same native namespace with different
    /// constants.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller ToKlProductInstaller(kis.ui.IKlProductInstaller* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller)rpf((NativeLayouts.IObject*)value, 2848000735U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a threat enumeration pointer. Only the pointer is passed on, and no enumeration is
    /// performed here.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.IThreatEnumeration ToThreatEnumeration(antimalware.facade.IThreatEnumeration* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Antimalware.Facade.IThreatEnumeration)rpf((NativeLayouts.IObject*)value, 1613624880U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// In this method both parameters are IServiceLocator pointers. value is the locator being
    /// wrapped, while the second parameter is the one rpf receives. They may be the same pointer,
    /// and only value decides the null result.
    /// </summary>
    internal static global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator ToServiceLocator(NativeLayouts.IServiceLocator* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        // The result type comes from the UI framework's NativeServices namespace, not from the
        // interop Eka namespaces the other converters target.
        return (value != null ? (global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator)rpf((NativeLayouts.IObject*)value, 2226502663U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a settings update transaction pointer. Converting it does not start, commit or end any
    /// transaction on the native side.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction ToUpdatableSettingsUpdateTransaction(app_core.facade.temporary.IUpdatableSettingsUpdateTransaction* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction)rpf((NativeLayouts.IObject*)value, 3309052258U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// The three on-demand conversions that start here take distinct native types, task, session
    /// and session controller, and each casts rpf's result to its own managed interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask ToOnDemandTask(app_core.facade.IOnDemandTask* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTask)rpf((NativeLayouts.IObject*)value, 3965064929U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts the on-demand session pointer. A session pointer cannot be passed to the task or
    /// controller conversions, because their parameter types differ.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession ToOnDemandTaskSession(app_core.facade.IOnDemandTaskSession* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSession)rpf((NativeLayouts.IObject*)value, 1146840198U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps the session controller. Its constant differs from those of the task and session
    /// conversions next to it.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController ToOnDemandTaskSessionController(app_core.facade.IOnDemandTaskSessionController* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskSessionController)rpf((NativeLayouts.IObject*)value, 1362326110U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a task type pointer from the task manager namespace. It does not use the v2
    /// namespace of the completion callback above.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType ToTaskType(app_core.task_manager.ITaskType* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.ITaskType)rpf((NativeLayouts.IObject*)value, 3698687659U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a monitoring task pointer. It follows the same null-to-null rule as the on-demand task
    /// conversion.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTask ToMonitoringTask(app_core.facade.IMonitoringTask* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTask)rpf((NativeLayouts.IObject*)value, 2878820584U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a feedback sender pointer from the safe_banking user_experience namespace. Sending
    /// nothing is a side effect of this method.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender ToFeedbackSender(safe_banking.user_experience.IFeedbackSender* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender)rpf((NativeLayouts.IObject*)value, 109609362U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a single content pointer from the ipm namespace. The array conversion that follows
    /// takes a different native type.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent ToIpmContent(product_platform.ipm.IContent* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent)rpf((NativeLayouts.IObject*)value, 2681251100U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts an IContentArray pointer as a whole. No element is read or converted here.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray ToIpmContentArray(product_platform.ipm.IContentArray* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray)rpf((NativeLayouts.IObject*)value, 3292066274U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a product downloader pointer from the kis.ui namespace with its own constant.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader ToKlProductDownloader(kis.ui.IKlProductDownloader* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader)rpf((NativeLayouts.IObject*)value, 3535338537U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts an integration service pointer from the same kis.ui namespace as the installer and
    /// downloader conversions.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService ToKlProductIntegrationService(kis.ui.IKlProductIntegrationService* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService)rpf((NativeLayouts.IObject*)value, 2233724847U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps an installer pointer from the avp_installer namespace. It is not interchangeable with
    /// the kis.ui installer conversion above, because the parameter types differ.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.AvpInstaller.IAvpInstaller ToAvpInstaller(avp_installer.IAvpInstaller* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.AvpInstaller.IAvpInstaller)rpf((NativeLayouts.IObject*)value, 3940775518U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts the ipm user preferences pointer. No preference value is read in this method.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences ToIpmUserPreferences(product_platform.ipm.IIpmUserPreferences* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferences)rpf((NativeLayouts.IObject*)value, 733154021U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps the notification settings facade pointer from product_platform into its managed
    /// interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsFacade ToNotificationSettingsFacade(product_platform.INotificationSettingsFacade* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.INotificationSettingsFacade)rpf((NativeLayouts.IObject*)value, 1581142551U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a reservation guard pointer from bl. As with the lock guards above, this method
    /// itself leaves the guard's native lifetime untouched.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserUrlReservationGuard ToUserUrlReservationGuard(bl.IUserUrlReservationGuard* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Bl.IUserUrlReservationGuard)rpf((NativeLayouts.IObject*)value, 1570081926U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a notifications provider pointer. The events subscription conversion that follows
    /// takes a separate native type.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider ToNotificationsProvider(bl.notification_center.INotificationsProvider* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProvider)rpf((NativeLayouts.IObject*)value, 1294272895U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a provider events subscription pointer. This call neither subscribes nor
    /// unsubscribes anything.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEventsSubscription ToNotificationsProviderEventsSubscription(bl.notification_center.INotificationsProviderEventsSubscription* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEventsSubscription)rpf((NativeLayouts.IObject*)value, 1946961099U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a backup task controller pointer from the hdhm_task facade namespace.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController ToBackupTaskController(backup.facade.hdhm_task.IBackupTaskController* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskController)rpf((NativeLayouts.IObject*)value, 560996346U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a local files crawler pointer. No path is crawled here, and only the pointer is
    /// forwarded.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler ToLocalFilesCrawler(backup.path_crawler.ILocalFilesCrawler* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawler)rpf((NativeLayouts.IObject*)value, 2912726687U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps a restorable files view pointer from the backup namespace into the managed view
    /// interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Backup.IRestorableFilesView ToRestorableFilesView(backup.IRestorableFilesView* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Backup.IRestorableFilesView)rpf((NativeLayouts.IObject*)value, 590199810U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts an application enumerator pointer from the parental control namespace. No
    /// applications are enumerated here.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator ToApplicationEnumerator(cf.parental_control.IApplicationEnumerator* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IApplicationEnumerator)rpf((NativeLayouts.IObject*)value, 1086488334U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Wraps the user application settings pointer from the same parental control namespace, using
    /// its own constant.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings ToUserApplicationSettings(cf.parental_control.IUserApplicationSettings* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.IUserApplicationSettings)rpf((NativeLayouts.IObject*)value, 899170470U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts a sleep postponement controller pointer from product_platform.bl. A null pointer
    /// gives null.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController ToSleepPostponementController(product_platform.bl.ISleepPostponementController* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.ISleepPostponementController)rpf((NativeLayouts.IObject*)value, 144192004U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// ISnapshotView and ISnapshotView2 have separate conversions with different constants, so
    /// wrapping one does not produce the other interface.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView ToSnapshotView(backup.ISnapshotView* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView)rpf((NativeLayouts.IObject*)value, 2515238498U, serviceLocatorForCreateLocalObjects) : null);
    }
    /// <summary>
    /// Converts the ISnapshotView2 pointer in the same way as the other converters: null gives
    /// null, otherwise rpf's result is cast to ISnapshotView2.
    /// </summary>
    internal static global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView2 ToSnapshotView2(backup.ISnapshotView2* value, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return (value != null ? (global::NorveVia.Platform.NativeInterop.Eka.Backup.ISnapshotView2)rpf((NativeLayouts.IObject*)value, 3120321799U, serviceLocatorForCreateLocalObjects) : null);
    }
}
