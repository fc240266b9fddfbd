/*
 * Connects managed objects with raw native memory blocks and pointers. A settings-modifier slot
 * stores a GCHandle value in its first four bytes. InitSettingsModifier allocates that handle,
 * SetSettingsModifier and GetSettingsModifier work through it, and FreeSettingsModifier releases
 * it and zeroes the slot, so Init must run first and Free last. The AllocWeakHandle overloads turn
 * event-sink objects into weak handle pointers. The remaining overloads zero, tear down, compare,
 * fill or translate native optional values and interface pointers by calling the class's other
 * helper overloads.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

using ManagedEka = NorveVia.Platform.NativeInterop.Eka;
using EkaStruct = NorveVia.Platform.NativeInterop.Details.EkaStruct;
using IStructHolder = NorveVia.Platform.NativeInterop.Details.IStructHolder;

internal partial class Module1
{
    /// <summary>
    /// Reads the 32-bit handle value at the start of the block, turns it back into a GCHandle and
    /// casts its target to the interface. If the slot was initialised but never set, the result is
    /// null, because the handle was allocated with a null target and casting null to an interface
    /// gives null. After FreeSettingsModifier the slot holds 0, and converting IntPtr.Zero to a
    /// GCHandle throws InvalidOperationException, so this must not be called on a freed slot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ManagedEka.AppCore.Facade.ISettingsModifier GetSettingsModifier(aag* a)
    {
        // Only 32 bits are read and widened into an IntPtr, which matches the int written by
        // InitSettingsModifier.
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle h = (GCHandle)handlePtr;
        return (ManagedEka.AppCore.Facade.ISettingsModifier)h.Target;
    }

    /// <summary>
    /// Changes the target of the existing handle in place instead of allocating a new one. The
    /// stored handle value stays the same, so anything that reads the block afterwards reaches the
    /// new object. Init allocates a Normal handle, which keeps this target reachable until Free is
    /// called. The same pointer is returned so calls can be chained.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe aag* SetSettingsModifier(aag* a, ManagedEka.AppCore.Facade.ISettingsModifier t)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle h = (GCHandle)handlePtr;
        h.Target = t;
        return a;
    }

    /// <summary>
    /// Releases the handle and then writes 0 over the slot, so the released value cannot be read
    /// back. A second call reads that 0, and converting IntPtr.Zero to a GCHandle throws, so this
    /// must be called exactly once per Init.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSettingsModifier(aag* a)
    {
        IntPtr handlePtr = new IntPtr(*(int*)a);
        GCHandle h = (GCHandle)handlePtr;
        h.Free();
        *(int*)a = 0;
    }

    /// <summary>
    /// GCHandle.Alloc with no type argument creates a Normal handle, here with a null target. Its
    /// value is stored as a 32-bit int in the first four bytes of the block, where Get, Set and
    /// Free expect to find it. A Normal handle stays allocated until GCHandle.Free is called, so
    /// every Init needs a matching FreeSettingsModifier.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe aag* InitSettingsModifier(aag* a)
    {
        IntPtr handlePtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)a = handlePtr.ToInt32();
        return a;
    }

    /// <summary>
    /// Writes zero to the two 32-bit words at byte offsets 0 and 4. It then runs the eka.co
    /// Construct overload on the region starting at byte offset 8 and returns the original pointer.
    /// </summary>
    internal static unsafe eka.rz* Construct(eka.rz* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        Construct((eka.co*)((byte*)a + 8));
        return a;
    }

    /// <summary>
    /// Uses the same layout steps as the eka.rz overload: zero the words at offsets 0 and 4, then
    /// apply the eka.co Construct overload at offset 8.
    /// </summary>
    internal static unsafe eka.cn* Construct(eka.cn* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        Construct((eka.co*)((byte*)a + 8));
        return a;
    }

    /// <summary>
    /// Each AllocWeakHandle overload wraps its argument in a Weak GCHandle and returns the handle
    /// value as a raw pointer. A weak handle does not keep its target alive. The caller must
    /// therefore hold its own strong reference to the sink, or the handle's Target reads as null
    /// once the object is collected. The handle itself is not released here and stays allocated
    /// until GCHandle.Free is called on it.
    /// </summary>
    internal static unsafe void* AllocWeakHandle(ManagedEka.AppCore.Facade.IServiceSettingsEvents @object)
    {
        // The body is identical in all the overloads that follow; only the parameter type differs,
        // so the caller's static type selects the overload. A null argument still allocates a
        // handle, and its target is null.
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnProtocolAvailabilityEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Bl.IWiFiProtectionStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnStatementProviderEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnProviderModeEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IKisFacadeConnectionEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.InterproductFacade.IKisAntiBannerStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.InterproductFacade.IKisAntiTrackingStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IKisLicenseEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Bl.IUiStatUpdatableConfigEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.IAggregatedAgreementsEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.IUINotificationQueueEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.IGuiRestartControlEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.IFeatureFlagsEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.IBalloonQueueEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Bl.Wireless.IWirelessNetworkInfoEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Bl.IWlanAccessLimitationStatusEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Bl.IDeanonymizationEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.Bl.IShowNewsNotificationsEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.Ipm.IIpmNewsEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnFeedbackTriggerEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.ITrafficLeakPreventionStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnReadinessStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnProviderFreeModeRevocationScenarioEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnProviderFreeModeRevocationEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnProviderForcedSwitchScenarioEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnProviderForcedSwitchEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IKnownOtherAccountEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IKnownInfraProblemsEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IAntiTrackingStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IAntiBannerStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    /// <summary>
    /// This overload and the ones after it take notification and event interfaces from other
    /// namespaces, but allocate and return the handle exactly as above.
    /// </summary>
    internal static unsafe void* AllocWeakHandle(ManagedEka.Bl.ProductUpdate.IErrorReportNotifications @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.ProductPlatform.Traces.ITraceControlEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ucp.Facade.ILocalizedProductNameProviderEvent @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ucp.Facade.IUcpOwnerIdChangedEvent @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ucp.Facade.IUcpAccountStatusEvent @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ucp.Facade.IUcpConnectionStatusEvent @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.ITrafficEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.ILicenseEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IVpnConnectionEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.ILocationsEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Ksde.IProtectionFeaturesEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.Bl.IUcpRegistrationWithOtherProductCredentialsEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.AppCore.Facade.IMonitoringTaskStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.AppCore.Facade.IMonitoringTaskConfigEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.AppCore.Facade.IOnDemandTaskConfigEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    internal static unsafe void* AllocWeakHandle(ManagedEka.AppCore.Facade.IOnDemandTaskStateEvents @object)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(@object, GCHandleType.Weak);
        return handle.ToPointer();
    }

    /// <summary>
    /// Runs the matching Destruct overload first, then releases the storage through delete with a
    /// size argument of 4 only when bit 0 of flags is set. For example, flags 1 destroys and frees,
    /// while flags 0 or 2 (2 &amp; 1 is 0) only destroys and leaves the memory to the caller. The
    /// pointer is returned in both cases, so once freed it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeletingDestructor(eka.mu* a, uint flags)
    {
        // Destruct must come before delete because it works on the object's contents, which are
        // only valid until the memory is released.
        Destruct(a);
        if ((flags & 1U) != 0U)
        {
            delete((void*)a, 4U);
        }

        return (void*)a;
    }

    /// <summary>
    /// Uses the same flag handling as the eka.mu overload, with the eka.cl Destruct overload.
    /// </summary>
    internal static unsafe void* DeletingDestructor(eka.cl* a, uint flags)
    {
        Destruct(a);
        if ((flags & 1U) != 0U)
        {
            delete((void*)a, 4U);
        }

        return (void*)a;
    }

    /// <summary>
    /// Reinterprets the holder's raw struct pointer as an eka.IObject pointer. A null holder and a
    /// holder whose GetValue returns null each throw ArgumentException, with different messages, so
    /// an empty holder is reported as an exception instead of producing a null pointer. GetValue is
    /// called twice, once for the check and once for the result.
    /// </summary>
    internal static unsafe eka.IObject* ToObjectPointer(IStructHolder holder)
    {
        if (holder != null)
        {
            if (holder.GetValue() != null)
            {
                return (eka.IObject*)holder.GetValue();
            }
            throw new ArgumentException("failed: holder->GetValue()");
        }
        throw new ArgumentException("failed: holder");
    }

    /// <summary>
    /// Applies the same two null checks as ToObjectPointer, but casts the value to an
    /// eka.IServiceLocator pointer.
    /// </summary>
    internal static unsafe eka.IServiceLocator* ToServiceLocatorPointer(IStructHolder holder)
    {
        if (holder != null)
        {
            if (holder.GetValue() != null)
            {
                return (eka.IServiceLocator*)holder.GetValue();
            }
            throw new ArgumentException("failed: holder->GetValue()");
        }
        throw new ArgumentException("failed: holder");
    }

    /// <summary>
    /// Compares two native optionals. Both empty counts as equal and exactly one empty as unequal.
    /// Only when both hold a value are they converted to EkaStruct and compared with Equals, so
    /// (empty, empty) gives true and (value, empty) gives false without calling GetEkaStruct. The
    /// result is marshalled as a one-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EkaCommonEquals(eka.cq* first, eka.cq* second)
    {
        if (!HasValue(first) && !HasValue(second))
        {
            return true;
        }
        // After the first check at least one side has a value, so different HasValue results mean
        // exactly one side is empty.
        if (HasValue(first) != HasValue(second))
        {
            return false;
        }
        EkaStruct ekaStruct = GetEkaStruct(first);
        EkaStruct ekaStruct2 = GetEkaStruct(second);
        return ekaStruct.Equals(ekaStruct2);
    }

    /// <summary>
    /// Follows the same three-way empty and value comparison as the eka.cq overload, applied to
    /// eka.sa optionals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EkaCommonEquals(eka.sa* first, eka.sa* second)
    {
        if (!HasValue(first) && !HasValue(second))
        {
            return true;
        }
        if (HasValue(first) != HasValue(second))
        {
            return false;
        }
        EkaStruct ekaStruct = GetEkaStruct(first);
        EkaStruct ekaStruct2 = GetEkaStruct(second);
        return ekaStruct.Equals(ekaStruct2);
    }

    /// <summary>
    /// Maps an optional native boolean to bool?: an empty optional gives null. Otherwise the single
    /// byte at the value pointer is read and any nonzero byte counts as true, so 0 gives false and
    /// both 1 and 255 give true.
    /// </summary>
    internal static unsafe bool? ToManaged(eka.acf* from)
    {
        bool? result;
        if (!IsEmpty(from))
        {
            result = new bool?(*(byte*)GetValuePointer(from) != 0);
            return result;
        }
        result = default(bool?);
        return result;
    }

    /// <summary>
    /// Reads the stored 32 bits as an int and reinterprets them as uint without a range check, so
    /// the bit pattern for -1 becomes 4294967295. An empty optional gives null.
    /// </summary>
    internal static unsafe uint? ToManaged(eka.acl* from)
    {
        uint? result;
        if (!IsEmpty(from))
        {
            result = new uint?((uint)(*(int*)GetValuePointer(from)));
            return result;
        }
        result = default(uint?);
        return result;
    }

    /// <summary>
    /// Reads the stored 32-bit value, casts it to the native vpn_client.VpnProvider enum and then
    /// to the managed enum by numeric value. Nothing checks that the number names a defined member,
    /// so an unknown value passes through as an unnamed enum value. An empty optional gives null.
    /// </summary>
    internal static unsafe ManagedEka.VpnClient.VpnProvider? ToManaged(eka.ace* from)
    {
        ManagedEka.VpnClient.VpnProvider? result;
        if (!IsEmpty(from))
        {
            vpn_client.VpnProvider nativeValue = (vpn_client.VpnProvider)(uint)(*(int*)GetValuePointer(from));
            result = new ManagedEka.VpnClient.VpnProvider?((ManagedEka.VpnClient.VpnProvider)nativeValue);
            return result;
        }
        result = default(ManagedEka.VpnClient.VpnProvider?);
        return result;
    }

    /// <summary>
    /// Each Assign overload writes an Option into a native optional. When the Option has a value,
    /// the two-argument Reset overload receives the native struct pointer taken from the wrapper's
    /// NativeValue. When it has none, the one-argument Reset overload runs. Either way the
    /// destination pointer is returned so calls can be chained.
    /// </summary>
    internal static unsafe eka.aca* Assign(eka.aca* a, NorveVia.UI.Core.Option<ManagedEka.VpnClient.LicenseV2.FreeModeInfo> from)
    {
        if (from.HasValue)
        {
            ManagedEka.VpnClient.LicenseV2.FreeModeInfo value = from.Value;
            // NativeValue is cast straight to the native struct pointer type, so Reset works on
            // the wrapper's own native data rather than on a converted copy made here.
            Reset(a, (vpn_client.licenseV2.FreeModeInfo*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    internal static unsafe eka.abz* Assign(eka.abz* a, NorveVia.UI.Core.Option<ManagedEka.VpnClient.LicenseV2.CommercialModeInfo> from)
    {
        if (from.HasValue)
        {
            ManagedEka.VpnClient.LicenseV2.CommercialModeInfo value = from.Value;
            Reset(a, (vpn_client.licenseV2.CommercialModeInfo*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    internal static unsafe eka.abx* Assign(eka.abx* a, NorveVia.UI.Core.Option<ManagedEka.VpnClient.LicenseV2.TrialModeInfo> from)
    {
        if (from.HasValue)
        {
            ManagedEka.VpnClient.LicenseV2.TrialModeInfo value = from.Value;
            Reset(a, (vpn_client.licenseV2.TrialModeInfo*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    internal static unsafe eka.abw* Assign(eka.abw* a, NorveVia.UI.Core.Option<ManagedEka.VpnClient.LicenseV2.UnavailableLicenseModeInfo> from)
    {
        if (from.HasValue)
        {
            ManagedEka.VpnClient.LicenseV2.UnavailableLicenseModeInfo value = from.Value;
            Reset(a, (vpn_client.licenseV2.UnavailableLicenseModeInfo*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    internal static unsafe eka.abv* Assign(eka.abv* a, NorveVia.UI.Core.Option<ManagedEka.VpnClient.LicenseV2.NoLicenseModeInfo> from)
    {
        if (from.HasValue)
        {
            ManagedEka.VpnClient.LicenseV2.NoLicenseModeInfo value = from.Value;
            Reset(a, (vpn_client.licenseV2.NoLicenseModeInfo*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    /// <summary>
    /// The same Option-to-Reset pattern applies to this and the following ucp types.
    /// </summary>
    internal static unsafe eka.abo* Assign(eka.abo* a, NorveVia.UI.Core.Option<ManagedEka.Ucp.NextRetryParams> from)
    {
        if (from.HasValue)
        {
            ManagedEka.Ucp.NextRetryParams value = from.Value;
            Reset(a, (ucp.NextRetryParams*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    internal static unsafe eka.acj* Assign(eka.acj* a, NorveVia.UI.Core.Option<ManagedEka.Ucp.Licensing.SaasInfo> from)
    {
        if (from.HasValue)
        {
            ManagedEka.Ucp.Licensing.SaasInfo value = from.Value;
            Reset(a, (ucp.licensing.SaasInfo*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    internal static unsafe eka.aci* Assign(eka.aci* a, NorveVia.UI.Core.Option<ManagedEka.Ucp.Licensing.LicenseLimitations> from)
    {
        if (from.HasValue)
        {
            ManagedEka.Ucp.Licensing.LicenseLimitations value = from.Value;
            Reset(a, (ucp.licensing.LicenseLimitations*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    internal static unsafe eka.abl* Assign(eka.abl* a, NorveVia.UI.Core.Option<ManagedEka.Ucp.RestClient.RepeatInfo> from)
    {
        if (from.HasValue)
        {
            ManagedEka.Ucp.RestClient.RepeatInfo value = from.Value;
            Reset(a, (ucp.rest_client.RepeatInfo*)value.NativeValue);
            return a;
        }
        Reset(a);
        return a;
    }

    /// <summary>
    /// Reads the value through GetValuePointer without an explicit cast and wraps it in int?; an
    /// empty optional gives null.
    /// </summary>
    internal static unsafe int? ToManaged(eka.ry* from)
    {
        int? result;
        if (!IsEmpty(from))
        {
            result = new int?(*GetValuePointer(from));
            return result;
        }
        result = default(int?);
        return result;
    }

    /// <summary>
    /// Tests the optional with HasValue rather than IsEmpty. A filled optional is converted with
    /// CreateEkaStruct and an empty one gives null, so callers must check the result for null.
    /// </summary>
    internal static unsafe EkaStruct ToManaged(eka.cq* from)
    {
        EkaStruct result;
        if (HasValue(from))
        {
            result = CreateEkaStruct(from);
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Each single-argument ToNative overload returns the raw native interface pointer found by the
    /// matching GetPointer overload; no managed wrapper is created.
    /// </summary>
    internal static unsafe app_core.facade.ISettingsModifier* ToNative(eka.aaf* from)
    {
        return GetPointer(from);
    }

    /// <summary>
    /// Each two-argument ToManaged overload takes the raw pointer out with GetPointer and passes
    /// it, with the service locator used for creating local objects, to the ToManaged overload for
    /// that pointer type. That overload's result is returned unchanged.
    /// </summary>
    internal static unsafe NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator ToManaged(eka.cl* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe ManagedEka.AppCore.Facade.Temporary.IUpdatableSettingsUpdateTransaction ToManaged(eka.aae* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe ManagedEka.AppCore.Facade.IOnDemandTask ToManaged(eka.aad* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe ManagedEka.AppCore.Facade.IOnDemandTaskSession ToManaged(eka.aac* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe ManagedEka.AppCore.Facade.IOnDemandTaskSessionController ToManaged(eka.aab* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe ManagedEka.AppCore.TaskManager.ITaskType ToManaged(eka.aaa* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe app_core.facade.IOnDemandTaskStateEvents* ToNative(eka.zy* from)
    {
        return GetPointer(from);
    }

    internal static unsafe app_core.facade.IOnDemandTaskConfigEvents* ToNative(eka.zv* from)
    {
        return GetPointer(from);
    }

    /// <summary>
    /// The monitoring-task conversions below use the same GetPointer-then-ToManaged path for the
    /// managed task and return raw pointers for its event interfaces.
    /// </summary>
    internal static unsafe ManagedEka.AppCore.Facade.IMonitoringTask ToManaged(eka.zt* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe app_core.facade.IMonitoringTaskConfigEvents* ToNative(eka.zr* from)
    {
        return GetPointer(from);
    }

    internal static unsafe app_core.facade.IMonitoringTaskStateEvents* ToNative(eka.zo* from)
    {
        return GetPointer(from);
    }

    /// <summary>
    /// The callback interfaces from here onward are also returned as raw native pointers without
    /// wrapping.
    /// </summary>
    internal static unsafe ucp.region_list.IGetRegionListCallback* ToNative(eka.zb* from)
    {
        return GetPointer(from);
    }

    internal static unsafe ManagedEka.IAsyncOperationController ToManaged(eka.za* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe ucp.ICaptchaRenewalCallback2* ToNative(eka.yy* from)
    {
        return GetPointer(from);
    }

    internal static unsafe ucp.ITwoFactorAccountLoginCompletionCallback* ToNative(eka.yu* from)
    {
        return GetPointer(from);
    }

    internal static unsafe ucp.ISendSecretCodeCallback* ToNative(eka.yt* from)
    {
        return GetPointer(from);
    }

    internal static unsafe ucp.ISecretCodeRenewalCallback2* ToNative(eka.ys* from)
    {
        return GetPointer(from);
    }

    internal static unsafe ucp.IChangeAuthFactorCallback* ToNative(eka.yr* from)
    {
        return GetPointer(from);
    }

    internal static unsafe ucp.ITwoFactorAccountCreationCompletionCallback* ToNative(eka.yp* from)
    {
        return GetPointer(from);
    }

    internal static unsafe ucp.IAccountCheckCompletionCallback* ToNative(eka.yo* from)
    {
        return GetPointer(from);
    }

    /// <summary>
    /// The sign-in and sign-up sessions go through the same two steps: GetPointer, then the
    /// pointer-typed ToManaged with the same service locator.
    /// </summary>
    internal static unsafe ManagedEka.Ucp.ISignInSession ToManaged(eka.ym* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }

    internal static unsafe ManagedEka.Ucp.ISignUpSession ToManaged(eka.yk* value, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
    {
        return ToManaged(GetPointer(value), serviceLocatorForCreateLocalObjects);
    }
}
