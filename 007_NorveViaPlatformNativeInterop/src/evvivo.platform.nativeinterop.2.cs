/*
 * Connects native structures to managed objects. The native stubs here keep a GCHandle value in an
 * int slot at the address passed to these helpers. The Alloc, Set, Get and Free helpers create,
 * fill, read and release the handle through that slot. For stubs with all four helpers, the order
 * is Alloc (a handle whose target is null), then Set, then any number of Get calls, then Free,
 * which also writes 0 back into the slot. The settings-changed callback finds its handler in the
 * slot at offset 8 of its stub and turns the handler's answer into an int status. The To* helpers
 * turn a non-null EkaStruct wrapper into a typed native pointer taken from its NativeValue.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Declared extern with MethodImplOptions.Unmanaged, so the body is native code in the same
  /// module rather than a DllImport entry. PreserveSig passes the signature through unchanged.
  /// SuppressUnmanagedCodeSecurity skips the runtime security stack walk on each call.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal unsafe static extern void PragueStructureWrapperDestructor(global::eka.types.ej* p0);
  
  /// <summary>
  /// Stores a managed handler in the handle slot at byte offset 8 of the stub. The slot must
  /// already hold an allocated handle, because this only changes that handle's Target and never
  /// allocates one.
  /// </summary>
  internal unsafe static void SetServiceSettingsEventsTarget(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceSettingsEventsStub* self, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents @object)
  {
    // Offset 8 must match the offset that ServiceSettingsEventsOnSettingsChanged adds before it
    // calls GetServiceSettingsEvents. Otherwise the setter and the callback would use different
    // slots.
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)((byte*)self + 8));
    // Assigning Target keeps the same handle value in the slot. The native side needs no update,
    // and the handler stays reachable for the GC while the handle is allocated.
    handle.Target = @object;
  }
  
  /// <summary>
  /// Callback for a settings change. It looks up the managed handler through the stub, converts
  /// both native arguments and returns an int status to the native caller. The status is 0 when the
  /// handler returns true, 1 when it returns false or no handler is set, and -2147483534 when the
  /// handler throws.
  /// </summary>
  internal unsafe static int ServiceSettingsEventsOnSettingsChanged(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceSettingsEventsStub* self, global::eka.types.ei* serviceName, global::eka.ck* ekaStruct)
  {
    // Adds 8 bytes so that GetServiceSettingsEvents, which reads at offset 0 of the pointer it
    // gets, lands on the same slot that SetServiceSettingsEventsTarget writes.
    global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents events = global::Module1.GetServiceSettingsEvents((global::NorveVia.UI.Clr.awn*)((byte*)self + 8));
    // A handle allocated with a null target but never set reaches this branch. It is reported with
    // the same code as a handler that returns false.
    if (events == null)
    {
      // Returning 1 instead of throwing keeps the call from failing when no handler is set yet.
      // The native caller cannot tell this case apart from a false answer.
      return (int)1;
    }
    // rtj runs before the try block, so any exception from converting the native struct is not
    // routed to the exception policy and goes straight to the caller.
    global::NorveVia.Platform.NativeInterop.Details.EkaStruct settings = global::Module1.rtj(ekaStruct);
    try
    {
      // serviceName is converted by pja at the point of the call, inside the try, so a failure
      // there goes to the catch block below.
      bool changed = events.OnSettingsChanged(global::Module1.pja(serviceName), settings);
      // Maps true to 0 and false to 1; for example, a handler that accepts the change yields code
      // 0.
      int code = changed ? 0 : 1;
      // The cast through RtlSuccessCode only changes the static type of the value. The int that is
      // returned is still 0 or 1.
      global::eka.result_code.RtlSuccessCode resultCode = (global::eka.result_code.RtlSuccessCode)code;
      return (int)resultCode;
    }
    catch (global::System.Exception exception)
    {
      // Exceptions are handed to the shared event-handler policy instead of being rethrown. This
      // keeps managed exceptions from crossing the native boundary, and control falls through to
      // the fixed error code.
      global::NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
    }
    // Reached only after the catch block runs. The negative value cannot be confused with the 0
    // and 1 results above.
    return (int)-2147483534;
  }
  
  /// <summary>
  /// Destroys the native structure by reinterpreting the wrapper pointer as the type the extern
  /// destructor takes. The pointer value is passed unchanged.
  /// </summary>
  internal unsafe static void DestroyPragueStructureWrapper(global::app_core.task_manager.v2.PragueStructureWrapper* self)
  {
    // The cast only changes the pointer type, so the wrapper must begin with the layout the
    // destructor expects.
    global::Module1.PragueStructureWrapperDestructor((global::eka.types.ej*)self);
  }
  
  /// <summary>
  /// Reads the handle value stored as an int at the given address and returns its target cast to
  /// the settings-events interface. The result is null when no handler was set.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents GetServiceSettingsEvents(global::NorveVia.UI.Clr.awn* self)
  {
    // The int is widened to IntPtr and then converted back to a GCHandle. If the slot holds 0, for
    // example after the free helper ran, reading Target throws InvalidOperationException.
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents)handle.Target;
  }
  
  /// <summary>
  /// Releases the settings-events handle and zeroes the slot, so later Get or Free calls through it
  /// fail instead of using a stale handle value.
  /// </summary>
  internal unsafe static void FreeServiceSettingsEventsHandle(global::NorveVia.UI.Clr.awn* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    // After Free the handler is no longer kept alive by this handle, and the old handle value must
    // not be used again.
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Same lookup for the components-statistics handler. The slot at the given address must hold an
  /// allocated handle; a null target gives a null result.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.IComponentsStatisticsEvents GetComponentsStatisticsEvents(global::NorveVia.UI.Clr.awz* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.IComponentsStatisticsEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the components-statistics handle and writes 0 into the slot. A second call would read 0
  /// and fail inside Free.
  /// </summary>
  internal unsafe static void FreeComponentsStatisticsEventsHandle(global::NorveVia.UI.Clr.awz* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Returns the keyboard input handler kept in the slot. It is marked SecuritySafeCritical, while
  /// the Set and Free helpers for this slot are SecurityCritical.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputHandler GetInputHandler(global::axc* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputHandler)handle.Target;
  }
  
  /// <summary>
  /// Replaces the input handler target on the existing handle and returns the same stub pointer, so
  /// calls can be chained. It needs AllocInputHandlerHandle to have run first.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static global::axc* SetInputHandler(global::axc* self, global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputHandler target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Releases the input handler handle allocated by AllocInputHandlerHandle and clears the slot to
  /// 0. It must be the last call on the slot until it is allocated again.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void FreeInputHandlerHandle(global::axc* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Creates the handle for an input handler stub and stores it in the slot. For example, if Alloc
  /// returns handle value 4660, the slot holds 4660 and Set, Get and Free all rebuild the handle
  /// from it.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::axc* AllocInputHandlerHandle(global::axc* self)
  {
    // The handle is allocated with a null target, so a Get before Set returns null. Each call
    // allocates a new handle, and calling this twice on one slot overwrites the earlier value
    // without freeing it.
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    // Returning the stub pointer lets this be used in an initialization expression followed by
    // SetInputHandler.
    return self;
  }
  
  /// <summary>
  /// Returns the native rule pointer wrapped by the EkaStruct. A null wrapper throws
  /// ArgumentException instead of producing a null pointer.
  /// </summary>
  internal unsafe static global::product.facade.device_control.DeviceEmergencyAccessRule* ToDeviceEmergencyAccessRule(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    // The null check only covers the wrapper; a NativeValue of zero would still be returned as a
    // null pointer.
    if (value != null)
    {
      return (global::product.facade.device_control.DeviceEmergencyAccessRule*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    // The message text is the same in every To* helper, so a caller can tell from it which check
    // failed but not which helper raised it.
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Same conversion for the emergency access container. The pointer points at whatever native
  /// memory the wrapper holds, so it is only valid while that memory is.
  /// </summary>
  internal unsafe static global::product.facade.device_control.DeviceEmergencyAccessContainer* ToDeviceEmergencyAccessContainer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::product.facade.device_control.DeviceEmergencyAccessContainer*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Reads the device-state events handler from the slot. A slot holding 0 makes the Target read
  /// throw.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents GetDeviceStateEvents(global::NorveVia.UI.Clr.axe* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the device-state events handle and zeroes the slot, so it can only be released once.
  /// </summary>
  internal unsafe static void FreeDeviceStateEventsHandle(global::NorveVia.UI.Clr.axe* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Converts a non-null wrapper to a progress-info pointer and throws ArgumentException for null.
  /// </summary>
  internal unsafe static global::product.update.ProgressInfo* ToProgressInfo(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::product.update.ProgressInfo*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Reads the statistics-config events handler from its slot; the result is null if the handle
  /// target was never set.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents GetUiStatUpdatableConfigEvents(global::NorveVia.UI.Clr.axg* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents)handle.Target;
  }
  
  /// <summary>
  /// Releases the statistics-config events handle and clears the slot to 0.
  /// </summary>
  internal unsafe static void FreeUiStatUpdatableConfigEventsHandle(global::NorveVia.UI.Clr.axg* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Reinterprets the wrapper's NativeValue as a statistics-info pointer; a null wrapper throws.
  /// </summary>
  internal unsafe static global::bl.UiStatisticsInfo* ToUiStatisticsInfo(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::bl.UiStatisticsInfo*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Returns the promo-changed handler stored in this stub's slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents GetWhoCallsPromoChangedEvents(global::NorveVia.UI.Clr.axh* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees that promo handler's handle and writes 0 so the slot no longer refers to it.
  /// </summary>
  internal unsafe static void FreeWhoCallsPromoChangedEventsHandle(global::NorveVia.UI.Clr.axh* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Looks up the second promo-changed handler through its own stub type, which has its own slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents GetZalsalioPromoChangedEvents(global::NorveVia.UI.Clr.axi* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the second promo handler's handle and zeroes its slot.
  /// </summary>
  internal unsafe static void FreeZalsalioPromoChangedEventsHandle(global::NorveVia.UI.Clr.axi* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Returns the debugging-mechanisms events handler from the slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents GetDebuggingMechanismsFacadeEvents(global::NorveVia.UI.Clr.axj* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents)handle.Target;
  }
  
  /// <summary>
  /// Releases the debugging-mechanisms handle; the zeroed slot makes a repeat call fail in
  /// GCHandle.Free.
  /// </summary>
  internal unsafe static void FreeDebuggingMechanismsFacadeEventsHandle(global::NorveVia.UI.Clr.axj* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Reads the A/B test events handler from the handle in the slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents GetABTestEvents(global::NorveVia.UI.Clr.axq* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the A/B test events handle and resets the slot to 0.
  /// </summary>
  internal unsafe static void FreeABTestEventsHandle(global::NorveVia.UI.Clr.axq* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Turns a non-null wrapper into a migration context pointer and throws ArgumentException for
  /// null.
  /// </summary>
  internal unsafe static global::bl.hybrid_licensing.MigrationScenarioContext* ToMigrationScenarioContext(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::bl.hybrid_licensing.MigrationScenarioContext*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Returns the activation scenario starter kept in the slot, or null if Set has not run since
  /// Alloc.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IHybridActivationScenarioStarter GetHybridActivationScenarioStarter(global::axu* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IHybridActivationScenarioStarter)handle.Target;
  }
  
  /// <summary>
  /// Points the existing handle at a new starter object and returns the stub pointer; the slot
  /// value itself does not change.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static global::axu* SetHybridActivationScenarioStarter(global::axu* self, global::NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing.IHybridActivationScenarioStarter target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Frees the starter handle and zeroes the slot, so the starter is no longer kept alive through
  /// it.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeHybridActivationScenarioStarterHandle(global::axu* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Allocates the starter handle with a null target and stores its value in the slot. This must
  /// come before the Set helper for this stub.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::axu* AllocHybridActivationScenarioStarterHandle(global::axu* self)
  {
    // As in the other Alloc helpers, the handle value is narrowed to int when written into the
    // slot, and Get, Set and Free rebuild the handle from that int.
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    return self;
  }
  
  /// <summary>
  /// Reads the feature-flags events handler from the slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlagsEvents GetFeatureFlagsEvents(global::NorveVia.UI.Clr.axy* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlagsEvents)handle.Target;
  }
  
  /// <summary>
  /// Releases the feature-flags handle and clears the slot.
  /// </summary>
  internal unsafe static void FreeFeatureFlagsEventsHandle(global::NorveVia.UI.Clr.axy* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Reinterprets the wrapper's NativeValue as a task policy pointer; a null wrapper throws
  /// ArgumentException.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskPolicy* ToTaskPolicy(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskPolicy*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Returns the task-configuration events handler held through the slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationEvents GetTaskConfigurationEvents(global::NorveVia.UI.Clr.aya* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the task-configuration events handle and writes 0 into the slot.
  /// </summary>
  internal unsafe static void FreeTaskConfigurationEventsHandle(global::NorveVia.UI.Clr.aya* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Gives the native wrapper pointer that DestroyPragueStructureWrapper expects, taken from a
  /// non-null EkaStruct.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.PragueStructureWrapper* ToPragueStructureWrapper(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.PragueStructureWrapper*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Converts a non-null wrapper to a policied-configuration pointer; null throws.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskPoliciedConfiguration* ToTaskPoliciedConfiguration(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskPoliciedConfiguration*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Converts a non-null wrapper to a profile-descriptor pointer; null throws.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskProfileDescriptor* ToTaskProfileDescriptor(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskProfileDescriptor*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Reads the task-state events handler from its slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents GetTaskStateEvents(global::NorveVia.UI.Clr.ayf* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the task-state events handle and zeroes the slot.
  /// </summary>
  internal unsafe static void FreeTaskStateEventsHandle(global::NorveVia.UI.Clr.ayf* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Turns the wrapper into a request-information pointer, rejecting a null wrapper with
  /// ArgumentException.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.RequestInformation* ToRequestInformation(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.RequestInformation*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Turns the wrapper into a timestamps pointer, with the same null rule as the other To* helpers.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskTimestamps* ToTaskTimestamps(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskTimestamps*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Turns the wrapper into a task-state pointer; the null check covers only the managed wrapper.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskState* ToTaskState(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskState*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Turns the wrapper into a session-descriptor pointer, or throws for null.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskSessionDescriptor* ToTaskSessionDescriptor(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskSessionDescriptor*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Returns the task-settings modifier from the slot, or null before Set.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSettingsModifier GetTaskSettingsModifier(global::ayj* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSettingsModifier)handle.Target;
  }
  
  /// <summary>
  /// Sets the modifier as the handle's target and returns the stub pointer for chaining.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static global::ayj* SetTaskSettingsModifier(global::ayj* self, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSettingsModifier target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Frees the modifier handle and clears the slot; calling it before Alloc makes Free fail on a
  /// zero handle.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeTaskSettingsModifierHandle(global::ayj* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Allocates an empty handle for the settings modifier and records its value in the slot.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayj* AllocTaskSettingsModifierHandle(global::ayj* self)
  {
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    return self;
  }
  
  /// <summary>
  /// Reads the ad hoc configuration modifier from the handle in the slot.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifierPragueAdHoc GetTaskConfigurationModifierPragueAdHoc(global::ayk* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifierPragueAdHoc)handle.Target;
  }
  
  /// <summary>
  /// Assigns the ad hoc modifier to the already allocated handle and returns the same pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayk* SetTaskConfigurationModifierPragueAdHoc(global::ayk* self, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifierPragueAdHoc target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Releases the ad hoc modifier handle and writes 0 into the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void FreeTaskConfigurationModifierPragueAdHocHandle(global::ayk* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Creates the ad hoc modifier handle with no target. Set must follow before Get returns a usable
  /// object.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayk* AllocTaskConfigurationModifierPragueAdHocHandle(global::ayk* self)
  {
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    return self;
  }
  
  /// <summary>
  /// Returns the configuration modifier held through this stub's slot.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifier GetTaskConfigurationModifier(global::ayl* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifier)handle.Target;
  }
  
  /// <summary>
  /// Replaces the configuration modifier target and returns the stub pointer; the handle value
  /// stays the same.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayl* SetTaskConfigurationModifier(global::ayl* self, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifier target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Frees the configuration modifier handle and zeroes the slot so it is not reused.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeTaskConfigurationModifierHandle(global::ayl* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Allocates the configuration modifier handle and stores it. Calling it again before Free
  /// replaces the stored value and leaves the first handle allocated.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayl* AllocTaskConfigurationModifierHandle(global::ayl* self)
  {
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    return self;
  }
  
  /// <summary>
  /// Converts a non-null wrapper to a task configuration pointer; null throws ArgumentException.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskConfiguration* ToTaskConfiguration(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskConfiguration*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Returns the wrapper's NativeValue as an fh pointer, under the same non-null rule as the typed
  /// helpers.
  /// </summary>
  internal unsafe static global::eka.fh* ToEkaNativeValue(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::eka.fh*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Converts a non-null wrapper to a task-type-info pointer; null throws.
  /// </summary>
  internal unsafe static global::app_core.task_manager.v2.TaskTypeInfo* ToTaskTypeInfo(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
  {
    if (value != null)
    {
      return (global::app_core.task_manager.v2.TaskTypeInfo*)(((global::NorveVia.Platform.NativeInterop.Details.EkaStruct)value).NativeValue);
    }
    throw new global::System.ArgumentException("failed: value != nullptr");
  }
  
  /// <summary>
  /// Reads the purchase-URL provider events handler from the slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProviderEvents GetPurchaseUrlProviderEvents(global::NorveVia.UI.Clr.aym* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProviderEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the purchase-URL events handle and resets the slot to 0.
  /// </summary>
  internal unsafe static void FreePurchaseUrlProviderEventsHandle(global::NorveVia.UI.Clr.aym* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Returns the favicon download listener, or null if none was set after Alloc.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloadListener GetFaviconDownloadListener(global::ayp* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloadListener)handle.Target;
  }
  
  /// <summary>
  /// Sets the favicon listener on the existing handle and returns the stub pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayp* SetFaviconDownloadListener(global::ayp* self, global::NorveVia.Platform.NativeInterop.Eka.Bl.IFaviconDownloadListener target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Frees the favicon listener handle and zeroes the slot.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeFaviconDownloadListenerHandle(global::ayp* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Allocates the favicon listener handle with a null target and stores its value.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::ayp* AllocFaviconDownloadListenerHandle(global::ayp* self)
  {
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    return self;
  }
  
  /// <summary>
  /// Reads the filtered-task events handler from its slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEvents GetFilteredTaskEvents(global::NorveVia.UI.Clr.ays* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEvents)handle.Target;
  }
  
  /// <summary>
  /// Releases the filtered-task events handle and clears the slot.
  /// </summary>
  internal unsafe static void FreeFilteredTaskEventsHandle(global::NorveVia.UI.Clr.ays* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Returns the certificate view launcher from the handle in the slot.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher GetCertificateViewLauncher(global::ayt* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher)handle.Target;
  }
  
  /// <summary>
  /// Assigns the launcher as the handle target and returns the same pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayt* SetCertificateViewLauncher(global::ayt* self, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ICertificateViewLauncher target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Frees the launcher handle and writes 0 so no stale handle value remains.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeCertificateViewLauncherHandle(global::ayt* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Allocates the launcher handle with no target; it must precede the Set, Get and Free helpers
  /// for this stub.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayt* AllocCertificateViewLauncherHandle(global::ayt* self)
  {
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    return self;
  }
  
  /// <summary>
  /// Reads the license-downgrade handler from the slot, or null before Set.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.IMasterLicenseDowngradedToFree GetMasterLicenseDowngradedToFree(global::ayu* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IMasterLicenseDowngradedToFree)handle.Target;
  }
  
  /// <summary>
  /// Sets the license-downgrade handler on the existing handle and returns the stub pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static global::ayu* SetMasterLicenseDowngradedToFree(global::ayu* self, global::NorveVia.Platform.NativeInterop.Eka.Bl.IMasterLicenseDowngradedToFree target)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Target = target;
    return self;
  }
  
  /// <summary>
  /// Frees the license-downgrade handle and zeroes the slot.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void FreeMasterLicenseDowngradedToFreeHandle(global::ayu* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Allocates the license-downgrade handle with a null target and stores its value in the slot.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal unsafe static global::ayu* AllocMasterLicenseDowngradedToFreeHandle(global::ayu* self)
  {
    global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
    *(int*)self = (int)handle;
    return self;
  }
  
  /// <summary>
  /// Returns the news events handler through the handle in the slot.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents GetIpmNewsEvents(global::NorveVia.UI.Clr.ayw* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents)handle.Target;
  }
  
  /// <summary>
  /// Frees the news events handle and clears the slot to 0.
  /// </summary>
  internal unsafe static void FreeIpmNewsEventsHandle(global::NorveVia.UI.Clr.ayw* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
  
  /// <summary>
  /// Reads the account-info-changed handler from its slot; the slot must hold an allocated handle.
  /// </summary>
  internal unsafe static global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoChangedEvent GetUcpAccountInfoChangedEvent(global::NorveVia.UI.Clr.ayx* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoChangedEvent)handle.Target;
  }
  
  /// <summary>
  /// Frees the account-info-changed handle and zeroes the slot, ending this handle's hold on the
  /// handler.
  /// </summary>
  internal unsafe static void FreeUcpAccountInfoChangedEventHandle(global::NorveVia.UI.Clr.ayx* self)
  {
    global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(int*)self);
    handle.Free();
    *(int*)self = 0;
  }
}
