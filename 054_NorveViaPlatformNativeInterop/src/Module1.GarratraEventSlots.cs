/*
 * Lets native memory refer back to managed callback and event objects. Each slot type reserves an
 * int-sized field at the address passed as root, and a GCHandle value is stored there. Where a
 * slot type has all four helpers, the life cycle is: AllocHandle stores a handle with no target,
 * SetTarget points it at an object, GetTarget returns that object as often as needed, and
 * FreeHandle releases the handle and zeroes the field. Every call after AllocHandle rebuilds the
 * handle from the stored int, so the field must stay unchanged until FreeHandle. The To…
 * converters turn a wrapper into a typed native struct pointer and reject null with
 * ArgumentException.
 */
using System;

internal partial class Module1 {
    /// <summary>
    /// Releases the handle held in the uv slot. It rebuilds the GCHandle from the stored int, frees
    /// it, then zeroes the field, so the object last set as its target is no longer kept alive by
    /// this slot. Call it once per AllocHandle. After it runs, a GetTarget or FreeHandle on the
    /// same slot converts IntPtr.Zero, which GCHandle rejects with InvalidOperationException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(uv* root) {
        // Only the first four bytes at root are read, as an int, and that int is widened to a
        // native-sized value before it is converted back into a handle.
        nint handlePtr = new System.IntPtr(*(int*)root);
        // The explicit IntPtr-to-GCHandle conversion finds the existing handle by its value and
        // creates nothing new; a zero value throws instead of returning an empty handle.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Free must run before the field is cleared; if the field were zeroed first, the handle
        // value would be lost and the handle could not be released.
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Creates a fresh handle with a null target and records it in the uv slot. It returns the same
    /// root pointer, so the result can be passed straight to SetTarget. Any value already in the
    /// field is overwritten without being freed, so the slot must be unused or already released
    /// before this call.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe uv* AllocHandle(uv* root) {
        // Alloc with no handle type makes a Normal handle. It keeps its target reachable but does
        // not pin it, and the slot stores the handle value, not the object's address, so the
        // object can still be moved by the collector. For example, if the cast gives 4096, the
        // field holds 4096 and later calls convert 4096 back into this same handle.
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Returns the object that the uw slot's handle points to, cast to
    /// IDeanonymizationResultCallback. If the handle was allocated but never given a target, the
    /// result is null. If the target is of another type, the cast throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IDeanonymizationResultCallback GetTarget(uw* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // This is a reference cast, so the caller gets the same instance that was passed to
        // SetTarget, not a copy.
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IDeanonymizationResultCallback)handle.Target;
    }
    /// <summary>
    /// Points the already allocated uw handle at target without creating a new handle. The int in
    /// the slot therefore stays the same, and the next GetTarget through root returns the new
    /// object. The slot must have gone through AllocHandle first, because a zero field fails when
    /// it is converted.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe uw* SetTarget(uw* root, NorveVia.Platform.NativeInterop.Eka.Bl.IDeanonymizationResultCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // While target is assigned to the handle, it stays reachable through it until it is
        // replaced or the handle is freed. Assigning null drops that hold and keeps the handle
        // itself.
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Same release sequence as the uv overload, applied to the uw slot. Once it returns, the
    /// callback last set is held only by other references, if there are any.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(uw* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Prepares the uw slot for SetTarget. Because root comes back unchanged,
    /// SetTarget(AllocHandle(p), callback) allocates and assigns in one expression.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe uw* AllocHandle(uw* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Resolves the uy slot to its IUcpFacadeCallback. Nothing here checks whether the handle is
    /// still allocated, so this call must come between AllocHandle and FreeHandle on the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacadeCallback GetTarget(uy* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacadeCallback)handle.Target;
    }
    /// <summary>
    /// Replaces the uy slot's target in place. From the moment of assignment, the previous target
    /// is no longer held by this handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe uy* SetTarget(uy* root, NorveVia.Platform.NativeInterop.Eka.Bl.IUcpFacadeCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Frees the uy slot's handle and clears the field. Because the field is zeroed, the slot can
    /// be passed to AllocHandle again.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(uy* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Writes a new targetless handle into the uy slot. Until SetTarget runs, GetTarget on this
    /// slot returns null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe uy* AllocHandle(uy* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Reads back the ILoginByActivationCodeCallback stored for the va slot. The handle is only
    /// looked up, never changed, so repeated calls between AllocHandle and FreeHandle return the
    /// same object.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByActivationCodeCallback GetTarget(va* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByActivationCodeCallback)handle.Target;
    }
    /// <summary>
    /// Assigns the va slot's callback. The root that is returned is the same pointer that was
    /// passed in, which lets the call be chained.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe va* SetTarget(va* root, NorveVia.Platform.NativeInterop.Eka.Bl.ILoginByActivationCodeCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Frees the va handle and zeroes the field. The DebuggerStepThrough attribute makes the
    /// debugger step over this helper rather than into it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(va* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Allocates the va slot's handle. Calling it twice without FreeHandle in between replaces the
    /// first handle value, and that first handle can then no longer be freed through this slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe va* AllocHandle(va* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Gets the IShowNewsNotificationsEvents object for the vc slot. This method only reads the
    /// slot, so the field must already hold a live handle. Unlike the overloads above, it carries
    /// no security or debugger attributes.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents GetTarget(NorveVia.UI.Clr.vc* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents)handle.Target;
    }
    /// <summary>
    /// Frees the vc slot's handle and clears the field. This is the last valid call on the slot
    /// until a new handle is stored in it.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vc* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents GetTarget(NorveVia.UI.Clr.ve* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents)handle.Target;
    }
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.ve* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Reinterprets the wrapper's NativeValue as a pointer to the native settings struct. The
    /// method itself only casts and makes no copy. A null wrapper is refused with ArgumentException
    /// and the message shown, so callers never receive a pointer made from a missing wrapper.
    /// </summary>
    internal static unsafe product_platform.ipm.IpmUserPersistentSettings* ToIpmUserPersistentSettings(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (product_platform.ipm.IpmUserPersistentSettings*)value.NativeValue;
        } else {
            throw new System.ArgumentException("failed: value != nullptr");
        }
    }
    /// <summary>
    /// Returns the ISupportInfoCollectorEvents held by the vi slot. If the handle's target has been
    /// set to null, the cast gives null rather than throwing.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents GetTarget(NorveVia.UI.Clr.vi* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents)handle.Target;
    }
    /// <summary>
    /// Releases the vi handle. After this, a GetTarget on the same root throws instead of returning
    /// the old object.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vi* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Converts a support-tools wrapper to a StartupInfo pointer with the same null rule as the
    /// other converters: a null wrapper throws ArgumentException, and anything else is cast as is.
    /// </summary>
    internal static unsafe product_platform.support_tools.StartupInfo* ToStartupInfo(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (product_platform.support_tools.StartupInfo*)value.NativeValue;
        } else {
            throw new System.ArgumentException("failed: value != nullptr");
        }
    }
    /// <summary>
    /// Resolves the vj slot to its IVpnFeedbackTriggerEvents target. Each call rebuilds the
    /// GCHandle from the int in the field, so no handle object is cached between calls.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnFeedbackTriggerEvents GetTarget(NorveVia.UI.Clr.vj* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnFeedbackTriggerEvents)handle.Target;
    }
    /// <summary>
    /// Frees the vj handle, then zeroes the first four bytes at root so the stale value is not
    /// kept.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vj* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Returns the ITrafficLeakPreventionStateEvents target of the vk slot. If the object behind
    /// the handle implements a different interface, this throws InvalidCastException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.ITrafficLeakPreventionStateEvents GetTarget(NorveVia.UI.Clr.vk* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.ITrafficLeakPreventionStateEvents)handle.Target;
    }
    /// <summary>
    /// Releases the vk handle and clears the field. This must be the final call for the handle,
    /// because the conversion of zero fails on any later call.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vk* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Reads the vl slot's handle and casts its target to IVpnReadinessStateEvents.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnReadinessStateEvents GetTarget(NorveVia.UI.Clr.vl* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnReadinessStateEvents)handle.Target;
    }
    /// <summary>
    /// Frees the vl handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vl* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Returns the IVpnProviderFreeModeRevocationScenarioEvents object for the vm slot, using the
    /// same int-to-handle lookup as every other GetTarget here.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationScenarioEvents GetTarget(NorveVia.UI.Clr.vm* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationScenarioEvents)handle.Target;
    }
    /// <summary>
    /// Releases the vm handle, so the scenario events object is no longer kept alive by this slot.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vm* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Reads the vn slot and returns its IVpnProviderFreeModeRevocationEvents target, which is null
    /// if no target was ever assigned.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationEvents GetTarget(NorveVia.UI.Clr.vn* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderFreeModeRevocationEvents)handle.Target;
    }
    /// <summary>
    /// Frees the vn handle and writes zero into its field.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vn* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Turns a wrapper into a VpnProviderFreeModeRevocationInfo pointer. Only the null check on the
    /// wrapper guards the cast.
    /// </summary>
    internal static unsafe garratra.VpnProviderFreeModeRevocationInfo* ToVpnProviderFreeModeRevocationInfo(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (garratra.VpnProviderFreeModeRevocationInfo*)value.NativeValue;
        } else {
            throw new System.ArgumentException("failed: value != nullptr");
        }
    }
    /// <summary>
    /// Resolves the vo slot to its IVpnProviderForcedSwitchScenarioEvents target.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchScenarioEvents GetTarget(NorveVia.UI.Clr.vo* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchScenarioEvents)handle.Target;
    }
    /// <summary>
    /// Releases the vo handle and zeroes the slot. A second call on the same slot throws
    /// InvalidOperationException.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vo* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Returns the IVpnProviderForcedSwitchEvents target held by the vp slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchEvents GetTarget(NorveVia.UI.Clr.vp* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IVpnProviderForcedSwitchEvents)handle.Target;
    }
    /// <summary>
    /// Frees the vp handle and clears the field.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vp* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Casts a wrapper's NativeValue to a VpnProviderForcedSwitchInfo pointer, and throws
    /// ArgumentException for a null wrapper before any cast happens.
    /// </summary>
    internal static unsafe garratra.VpnProviderForcedSwitchInfo* ToVpnProviderForcedSwitchInfo(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (garratra.VpnProviderForcedSwitchInfo*)value.NativeValue;
        } else {
            throw new System.ArgumentException("failed: value != nullptr");
        }
    }

    /// <summary>
    /// Returns the IAlertAskAction behind the vr slot. Together with the three overloads that
    /// follow, it covers the full AllocHandle, SetTarget, GetTarget and FreeHandle cycle for this
    /// slot type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.IAlertAskAction GetTarget(vr* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.IAlertAskAction)handle.Target;
    }
    /// <summary>
    /// Sets the alert action for the vr slot. The handle value in the field does not change, so
    /// anything holding root reaches the new action on its next lookup.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe vr* SetTarget(vr* root, NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.IAlertAskAction target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Frees the vr handle and zeroes the field. The action object then stays alive only if
    /// something else refers to it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(vr* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Creates and stores a targetless handle for the vr slot, then returns root for chaining.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe vr* AllocHandle(vr* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }
    /// <summary>
    /// Reads the vs slot and returns its IKnownOtherAccountEvents target.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownOtherAccountEvents GetTarget(NorveVia.UI.Clr.vs* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownOtherAccountEvents)handle.Target;
    }
    /// <summary>
    /// Releases the vs handle and clears the field.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vs* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Returns the IKnownInfraProblemsEvents object from the vt slot's handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownInfraProblemsEvents GetTarget(NorveVia.UI.Clr.vt* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IKnownInfraProblemsEvents)handle.Target;
    }
    /// <summary>
    /// Frees the vt handle; the slot then reads zero.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vt* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Resolves the vu slot to its IAntiTrackingStateEvents target.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiTrackingStateEvents GetTarget(NorveVia.UI.Clr.vu* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiTrackingStateEvents)handle.Target;
    }
    /// <summary>
    /// Releases the vu handle and zeroes the first four bytes at root.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vu* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Returns the IAntiBannerStateEvents target of the vv slot, or null if the handle's target is
    /// empty.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiBannerStateEvents GetTarget(NorveVia.UI.Clr.vv* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Garratra.IAntiBannerStateEvents)handle.Target;
    }
    /// <summary>
    /// Frees the vv handle and clears the slot so it can take a new handle.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vv* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Gets the IRegistrationQrCodeRequestCallback for the vx slot. The slot must have been filled
    /// by AllocHandle, and its target is set through SetTarget below.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.IRegistrationQrCodeRequestCallback GetTarget(vx* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.IRegistrationQrCodeRequestCallback)handle.Target;
    }
    /// <summary>
    /// Points the vx handle at a QR code request callback and returns root unchanged.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe vx* SetTarget(vx* root, NorveVia.Platform.NativeInterop.Eka.Ucp.Qrcode.IRegistrationQrCodeRequestCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Frees the vx handle and zeroes the field, which ends the callback's hold through this slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(vx* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Allocates the vx handle with a null target. Until SetTarget runs, GetTarget returns null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe vx* AllocHandle(vx* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }
    /// <summary>
    /// Returns the IErrorReportNotifications target of the vy slot.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications GetTarget(NorveVia.UI.Clr.vy* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications)handle.Target;
    }
    /// <summary>
    /// Releases the vy handle and clears the field.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.vy* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Casts a wrapper to an AcceptanceFact pointer and throws ArgumentException when the wrapper
    /// is null.
    /// </summary>
    internal static unsafe licensing.agreements.AcceptanceFact* ToAcceptanceFact(NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
        if (value != null) {
            return (licensing.agreements.AcceptanceFact*)value.NativeValue;
        } else {
            throw new System.ArgumentException("failed: value != nullptr");
        }
    }

    /// <summary>
    /// Returns the ICancellable object stored for the we slot. Each call converts the stored int
    /// back into the same handle, so the result does not change until SetTarget or FreeHandle is
    /// called.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ICancellable GetTarget(we* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ICancellable)handle.Target;
    }
    /// <summary>
    /// Assigns the cancellable object for the we slot. Replacing it drops this handle's hold on the
    /// previous object.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe we* SetTarget(we* root, NorveVia.Platform.NativeInterop.Eka.ICancellable target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Frees the we handle and zeroes the slot, so the cancellable object is no longer kept alive
    /// by it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(we* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Allocates the we slot's handle. Whatever value the field held before is overwritten.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe we* AllocHandle(we* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Returns the IReportingFilesCollectionObserver for the wf slot. The cast fails if the target
    /// is some other type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver GetTarget(wf* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver)handle.Target;
    }
    /// <summary>
    /// Sets the observer for the wf slot on the existing handle, without allocating a new one.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe wf* SetTarget(wf* root, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Frees the wf handle and clears the field; this must run once for each AllocHandle on the
    /// slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(wf* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Writes a new targetless handle into the wf slot and returns root.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe wf* AllocHandle(wf* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Returns the ISendFilesCallback held by the wg slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback GetTarget(wg* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback)handle.Target;
    }
    /// <summary>
    /// Points the wg handle at a send-files callback. The slot must already hold an allocated
    /// handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe wg* SetTarget(wg* root, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Releases the wg handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(wg* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Allocates the wg handle. Chaining it into SetTarget fills the slot in one step.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe wg* AllocHandle(wg* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }
    /// <summary>
    /// Returns the ITraceControlEvents target of the wh slot. This method only reads the slot, so
    /// its handle must still be allocated.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents GetTarget(NorveVia.UI.Clr.wh* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents)handle.Target;
    }
    /// <summary>
    /// Frees the wh handle and clears the field.
    /// </summary>
    internal static unsafe void FreeHandle(NorveVia.UI.Clr.wh* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Returns the IGetLicenseByActivationCodeCallback held in the xj slot. The object comes back
    /// exactly as it was passed to SetTarget, with no wrapping.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IGetLicenseByActivationCodeCallback GetTarget(xj* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IGetLicenseByActivationCodeCallback)handle.Target;
    }
    /// <summary>
    /// Assigns the xj slot's callback on the existing handle. A zero field makes the conversion
    /// throw before any assignment happens.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe xj* SetTarget(xj* root, NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IGetLicenseByActivationCodeCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Frees the xj handle and zeroes the field.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(xj* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Creates the xj slot's handle with a null target and returns root.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe xj* AllocHandle(xj* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Returns the IAddLicenseByActivationCodeCallback behind the xl slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback GetTarget(xl* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback)handle.Target;
    }
    /// <summary>
    /// Replaces the xl slot's callback; the handle value in the field stays the same.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe xl* SetTarget(xl* root, NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
    /// <summary>
    /// Releases the xl handle and zeroes the slot, so a later GetTarget on it throws.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(xl* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(int*)root = 0;
    }
    /// <summary>
    /// Allocates the xl handle. The slot must not already hold a live handle, because that handle
    /// would be overwritten without being freed.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe xl* AllocHandle(xl* root) {
        nint handlePtr = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(int*)root = (int)handlePtr;
        return root;
    }

    /// <summary>
    /// Resolves the xt slot to its IRequestCallback target, with the same null and
    /// InvalidCastException behaviour as the other GetTarget overloads.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.IRequestCallback GetTarget(xt* root) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.IRequestCallback)handle.Target;
    }
    /// <summary>
    /// Sets the request callback for the xt slot on a handle that was allocated earlier, and
    /// returns root unchanged.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe xt* SetTarget(xt* root, NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode.IRequestCallback target) {
        nint handlePtr = new System.IntPtr(*(int*)root);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = target;
        return root;
    }
}
