internal partial class Module1 {
    /// <summary>
    /// Every bridge below returns this value when its handler, or a conversion done inside its try
    /// block, throws. The exception first goes to
    /// NativeInteropExceptionPolicy.ProcessExceptionInEventHandler and is not rethrown, so it never
    /// propagates back to the native caller.
    /// </summary>
    private const int HandlerExceptionResult = -2147483534;

    /// <summary>
    /// Locates the managed receiver through the region 8 bytes past the stub start and turns the
    /// outcome into an int. It returns 0 when OnContentChanged returns true, 1 when it returns
    /// false or no receiver is found, and HandlerExceptionResult when it throws. For example, a
    /// receiver that returns false yields 1, the same as having no receiver at all.
    /// </summary>
    internal static unsafe int AbTestEventsOnContentChanged(NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.ABTestEventsStub* stub) {
        NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents events = GetAbTestEvents((NorveVia.UI.Clr.AbTestEventsRoot*)((nint)stub + 8));
        // A missing receiver counts as "not handled" (1), not as an error, and no handler method
        // is called.
        if (events == null) {
            return 1;
        }
        try {
            bool handled = events.OnContentChanged();
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    /// <summary>
    /// Rebinds the GCHandle whose value is stored at offset 8 in the stub to a new managed object.
    /// DebuggingMechanismsFacadeEventsOnStateChanged passes that same offset to its getter.
    /// Changing Target swaps the receiver for later callbacks without allocating a new handle.
    /// </summary>
    internal static unsafe void SetDebuggingMechanismsFacadeEventsTarget(NorveVia.Platform.NativeInterop.Eka.Bl.DebuggingMechanismsFacadeEventsStub* stub, NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents @object) {
        // Only 4 bytes are read here and widened to nint before GCHandle.FromIntPtr rebuilds the
        // handle; FromIntPtr throws InvalidOperationException for a zero value.
        nint handlePointer = new System.IntPtr(*(int*)((nint)stub + 8));
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        // The assignment replaces any previous target, so the last Set call before an event wins.
        handle.Target = @object;
    }
    internal static unsafe int DebuggingMechanismsFacadeEventsOnStateChanged(NorveVia.Platform.NativeInterop.Eka.Bl.DebuggingMechanismsFacadeEventsStub* stub) {
        // This follows the same offset-8 lookup and 0/1/HandlerExceptionResult mapping as
        // AbTestEventsOnContentChanged.
        NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents events = GetDebuggingMechanismsFacadeEvents((NorveVia.UI.Clr.DebuggingMechanismsFacadeEventsRoot*)((nint)stub + 8));
        if (events == null) {
            return 1;
        }
        try {
            bool handled = events.OnDebuggingMechanismsStateChanged();
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    /// <summary>
    /// This uses the same handle-rebinding pattern as the other Set...Target methods, here for the
    /// Zalsalio promo events stub.
    /// </summary>
    internal static unsafe void SetZalsalioPromoChangedEventsTarget(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioPromoChangedEventsStub* stub, NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents @object) {
        nint handlePointer = new System.IntPtr(*(int*)((nint)stub + 8));
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        handle.Target = @object;
    }
    /// <summary>
    /// sid and status arrive as pointers to native values, so both must be valid when native code
    /// makes the call.
    /// </summary>
    internal static unsafe int ZalsalioPromoChangedEventsOnChanged(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioPromoChangedEventsStub* stub, eka.types.WideString* sid, eka.ZalsalioPromoStatusValue* status) {
        NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents events = GetZalsalioPromoChangedEvents((NorveVia.UI.Clr.ZalsalioPromoChangedEventsRoot*)((nint)stub + 8));
        if (events == null) {
            return 1;
        }
        try {
            // The status is dereferenced and converted before the session string. Both conversions
            // sit inside the try, so a bad value is routed to the exception policy instead of
            // reaching the handler.
            NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioPromoStatus promoStatus = ToZalsalioPromoStatus(*status);
            string sessionId = ToManagedString(sid);
            // The handler receives both converted values; its bool result alone decides between 0
            // and 1.
            bool handled = events.OnZalsalioPromoChanged(sessionId, promoStatus);
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    internal static unsafe void SetWhoCallsPromoChangedEventsTarget(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.WhoCallsPromoChangedEventsStub* stub, NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents @object) {
        nint handlePointer = new System.IntPtr(*(int*)((nint)stub + 8));
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        handle.Target = @object;
    }
    /// <summary>
    /// MarshalAs U1 marshals enabled as a single byte: zero becomes false and any non-zero byte
    /// becomes true.
    /// </summary>
    internal static unsafe int WhoCallsPromoChangedEventsOnChanged(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.WhoCallsPromoChangedEventsStub* stub, eka.types.WideString* sid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled) {
        NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents events = GetWhoCallsPromoChangedEvents((NorveVia.UI.Clr.WhoCallsPromoChangedEventsRoot*)((nint)stub + 8));
        if (events == null) {
            return 1;
        }
        try {
            // Only the session id needs conversion; enabled is already a managed bool at this
            // point.
            string sessionId = ToManagedString(sid);
            bool handled = events.OnWhoCallsPromoChanged(sessionId, enabled);
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    /// <summary>
    /// This rebinds the handle for the UI statistics config stub the same way, through the 32-bit
    /// value at offset 8.
    /// </summary>
    internal static unsafe void SetUiStatUpdatableConfigEventsTarget(NorveVia.Platform.NativeInterop.Eka.Bl.UiStatUpdatableConfigEventsStub* stub, NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents @object) {
        nint handlePointer = new System.IntPtr(*(int*)((nint)stub + 8));
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        handle.Target = @object;
    }
    /// <summary>
    /// This bridge takes no payload, so the only failure sources are the getter returning null and
    /// OnConfigUpdated itself.
    /// </summary>
    internal static unsafe int UiStatUpdatableConfigEventsOnConfigUpdated(NorveVia.Platform.NativeInterop.Eka.Bl.UiStatUpdatableConfigEventsStub* stub) {
        NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents events = GetUiStatUpdatableConfigEvents((NorveVia.UI.Clr.UiStatUpdatableConfigEventsRoot*)((nint)stub + 8));
        if (events == null) {
            return 1;
        }
        try {
            bool handled = events.OnConfigUpdated();
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    /// <summary>
    /// This is the handle-rebinding step for device state events. It must run before native code
    /// raises DeviceStateEventsOnDevicesStatesChanged, or that callback finds whatever target the
    /// handle held before.
    /// </summary>
    internal static unsafe void SetDeviceStateEventsTarget(NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.DeviceStateEventsStub* stub, NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents @object) {
        nint handlePointer = new System.IntPtr(*(int*)((nint)stub + 8));
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        handle.Target = @object;
    }
    internal static unsafe int DeviceStateEventsOnDevicesStatesChanged(NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.DeviceStateEventsStub* stub, eka.types.DeviceInfoVector* devicesWithChangedState) {
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents events = GetDeviceStateEvents((NorveVia.UI.Clr.DeviceStateEventsRoot*)((nint)stub + 8));
        if (events == null) {
            return 1;
        }
        try {
            // The native vector is converted into a managed IList<DeviceInfo> inside the try. If
            // reading it fails, the handler is never called and HandlerExceptionResult is
            // returned.
            System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.DeviceInfo> devices = ToDeviceInfoList(devicesWithChangedState);
            bool handled = events.OnDevicesStatesChanged(devices);
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    /// <summary>
    /// The native command value is converted by ToInputCommand inside the try, so an unexpected
    /// value ends up with the exception policy rather than in native code.
    /// </summary>
    internal static unsafe int InputHandlerOnCommandInput(NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.InputHandlerStub* stub, eka.InputCommandValue command) {
        NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputHandler handler = GetInputHandler((InputHandlerRoot*)((nint)stub + 8));
        if (handler == null) {
            return 1;
        }
        try {
            // The conversion runs before OnCommandInput, so the handler only ever sees a converted
            // InputCommand.
            bool handled = handler.OnCommandInput(ToInputCommand(command));
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    /// <summary>
    /// digit is passed through unchanged with no range check here, so any sbyte from -128 to 127
    /// reaches OnDigitInput.
    /// </summary>
    internal static unsafe int InputHandlerOnDigitInput(NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.InputHandlerStub* stub, sbyte digit) {
        NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputHandler handler = GetInputHandler((InputHandlerRoot*)((nint)stub + 8));
        if (handler == null) {
            return 1;
        }
        try {
            bool handled = handler.OnDigitInput(digit);
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
    /// <summary>
    /// This rebinds the handle for tray component statistics. Like the others, it does not check
    /// whether the handle already has a target.
    /// </summary>
    internal static unsafe void SetComponentsStatisticsEventsTarget(NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ComponentsStatisticsEventsStub* stub, NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.IComponentsStatisticsEvents @object) {
        nint handlePointer = new System.IntPtr(*(int*)((nint)stub + 8));
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePointer);
        handle.Target = @object;
    }
    /// <summary>
    /// The statistics pointer is converted to a managed value before OnChanged, and the result
    /// follows the shared mapping: true gives 0, false gives 1.
    /// </summary>
    internal static unsafe int ComponentsStatisticsEventsOnChanged(NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ComponentsStatisticsEventsStub* stub, product.facade.tray.ComponentsStatistics* statistics) {
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.IComponentsStatisticsEvents events = GetComponentsStatisticsEvents((NorveVia.UI.Clr.ComponentsStatisticsEventsRoot*)((nint)stub + 8));
        if (events == null) {
            return 1;
        }
        try {
            // The statistics are converted inside the try, like the device list, so conversion
            // errors go to the exception policy.
            bool handled = events.OnChanged(ToComponentsStatistics(statistics));
            return handled ? 0 : 1;
        } catch (System.Exception exception) {
            // After the policy handles the exception, the method returns HandlerExceptionResult.
            // The native side therefore sees three outcomes: 0, 1 or that constant.
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(exception);
        }
        return HandlerExceptionResult;
    }
}
