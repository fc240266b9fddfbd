/*
 * Links native code to managed event objects through GCHandles, and gives native code typed views
 * of wrapped structs. Each slot type has a Get method and a Free method. Get rebuilds a GCHandle
 * from the 32-bit int stored in the slot and casts its Target to the matching events interface,
 * and Free releases the handle and zeroes the slot. The module-inventory slot also has Alloc and
 * Set, so its life runs Alloc, Set, any number of Gets, and finally Free. The To methods turn an
 * EkaStruct wrapper into a typed native pointer by reinterpreting its NativeValue. The remaining
 * methods create weak handles, or construct, assign, destroy and release native values by writing
 * fields at fixed offsets and passing addresses on to helper routines.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using biv = NorveVia.UI.Clr.biv;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads the handle stored in the slot as a 32-bit int, widens it to an IntPtr and converts
    /// that back into a GCHandle, then returns the handle's current Target cast to the events
    /// interface. A slot zeroed by FreePolicyStateEvents converts to IntPtr.Zero, and the GCHandle
    /// conversion then throws InvalidOperationException instead of returning null. A target of any
    /// other type makes the cast throw InvalidCastException.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Facade.IPolicyStateEvents GetPolicyStateEvents(NorveVia.UI.Clr.bip* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Facade.IPolicyStateEvents)handle.Target;
    }

    /// <summary>
    /// Releases the handle named by the slot and then writes 0 back. A later GetPolicyStateEvents
    /// or Free on the same slot therefore fails in the GCHandle conversion instead of reaching a
    /// released handle. Once Free returns, this handle no longer roots its former target.
    /// </summary>
    internal static unsafe void FreePolicyStateEvents(NorveVia.UI.Clr.bip* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        // Free has to run before the slot is cleared, because once the slot holds 0 the handle
        // value is gone and could no longer be released.
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Follows the same slot protocol as the policy-state pair, for the SVM connection-status
    /// interface, reading the biq slot's int as the handle value.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusEvents GetSvmConnectionStatusEvents(NorveVia.UI.Clr.biq* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ISvmConnectionStatusEvents)handle.Target;
    }

    /// <summary>
    /// Clearing the slot after Free turns any later Get on this biq slot into an exception rather
    /// than a read through a released handle.
    /// </summary>
    internal static unsafe void FreeSvmConnectionStatusEvents(NorveVia.UI.Clr.biq* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Reinterprets the NativeValue address of the wrapper as SvmConnectionInfo*, with no check
    /// that the wrapper actually holds that struct type. A null wrapper throws ArgumentException
    /// whose message states the condition that failed. A non-null wrapper whose NativeValue is zero
    /// comes back as a null pointer.
    /// </summary>
    internal static unsafe product.ksvla.SvmConnectionInfo* ToSvmConnectionInfo(EkaStruct value)
    {
        if (value != null)
        {
            return (product.ksvla.SvmConnectionInfo*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Returns the Viis connection-status events object held by the bir slot, with the same
    /// zero-slot and wrong-type exceptions as the other Get methods.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusEvents GetViisConnectionStatusEvents(NorveVia.UI.Clr.bir* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IViisConnectionStatusEvents)handle.Target;
    }

    /// <summary>
    /// Releases the bir slot's handle, then zeroes the slot so the same value cannot be freed or
    /// resolved twice through it.
    /// </summary>
    internal static unsafe void FreeViisConnectionStatusEvents(NorveVia.UI.Clr.bir* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Uses the same null-check-then-cast pattern as ToSvmConnectionInfo; the pointer type chosen
    /// here is the only thing that differs.
    /// </summary>
    internal static unsafe product.ksvla.ViisConnectionInfo* ToViisConnectionInfo(EkaStruct value)
    {
        if (value != null)
        {
            return (product.ksvla.ViisConnectionInfo*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Only a null wrapper is rejected; the cast trusts the caller that NativeValue really
    /// addresses an AcceptanceFact.
    /// </summary>
    internal static unsafe licensing.agreements.AcceptanceFact* ToAcceptanceFact(EkaStruct value)
    {
        if (value != null)
        {
            return (licensing.agreements.AcceptanceFact*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Resolves the bis slot to the aggregated-agreements events object; the slot must still hold a
    /// live handle.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedAgreementsEvents GetAggregatedAgreementsEvents(NorveVia.UI.Clr.bis* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedAgreementsEvents)handle.Target;
    }

    internal static unsafe void FreeAggregatedAgreementsEvents(NorveVia.UI.Clr.bis* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// The tree, category and executable-info converters below differ only in target pointer type;
    /// each throws the same ArgumentException on a null wrapper.
    /// </summary>
    internal static unsafe product.AppCategoriesTree* ToAppCategoriesTree(EkaStruct value)
    {
        if (value != null)
        {
            return (product.AppCategoriesTree*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe product.AppCategory* ToAppCategory(EkaStruct value)
    {
        if (value != null)
        {
            return (product.AppCategory*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe product.ExecutableInfo* ToExecutableInfo(EkaStruct value)
    {
        if (value != null)
        {
            return (product.ExecutableInfo*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Returns null rather than throwing while the handle still carries the null target that
    /// AllocModuleInventoryCallback gave it, that is, before SetModuleInventoryCallback has run.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.IModuleInventoryCallback GetModuleInventoryCallback(biv* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.IModuleInventoryCallback)handle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle in place instead of allocating a new one, so the
    /// int in the slot is unchanged and anyone holding that value sees the new callback. The slot
    /// must have been filled by AllocModuleInventoryCallback and not yet freed. Returns the same
    /// slot pointer so the call can be chained.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe biv* SetModuleInventoryCallback(biv* handleSlot, NorveVia.Platform.NativeInterop.Eka.Product.IModuleInventoryCallback callback)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        // Passing null here is allowed; it empties the handle again, and
        // GetModuleInventoryCallback then returns null.
        handle.Target = (object)callback;
        return handleSlot;
    }

    /// <summary>
    /// Ends the Alloc, Set and Get cycle for the biv slot; the callback stops being rooted by this
    /// handle, and the slot reads 0 afterwards.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeModuleInventoryCallback(biv* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Starts a slot's life by storing a new handle whose target is null, overwriting whatever the
    /// slot held. Calling it twice without FreeModuleInventoryCallback in between leaves the first
    /// handle allocated but no longer reachable through the slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe biv* AllocModuleInventoryCallback(biv* handleSlot)
    {
        // GCHandle.Alloc with no type argument creates a Normal handle, so once Set supplies a
        // callback the handle keeps that object alive until Free.
        nint handlePtr = (nint)GCHandle.Alloc((object)null);
        *(int*)handleSlot = (int)handlePtr;
        return handleSlot;
    }

    /// <summary>
    /// A null wrapper throws; any other wrapper yields its NativeValue viewed as
    /// TemporaryPasswordSettings*.
    /// </summary>
    internal static unsafe kiskes_common.TemporaryPasswordSettings* ToTemporaryPasswordSettings(EkaStruct value)
    {
        if (value != null)
        {
            return (kiskes_common.TemporaryPasswordSettings*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Reads the biw slot and returns its target as the component-status change events interface.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents GetComponentStatusChangeEvents(NorveVia.UI.Clr.biw* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents)handle.Target;
    }

    /// <summary>
    /// Releases the biw slot's handle first and zeroes the slot second; reversing the order would
    /// lose the handle value.
    /// </summary>
    internal static unsafe void FreeComponentStatusChangeEvents(NorveVia.UI.Clr.biw* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Casts the wrapped address to ComponentStatus* after rejecting a null wrapper.
    /// </summary>
    internal static unsafe product.facade.component_status_provider.ComponentStatus* ToComponentStatus(EkaStruct value)
    {
        if (value != null)
        {
            return (product.facade.component_status_provider.ComponentStatus*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Gives the test-access Output struct the same null-wrapper check as every other To method.
    /// </summary>
    internal static unsafe traffic_processing.product_features.wc.test_access.Output* ToTestAccessOutput(EkaStruct value)
    {
        if (value != null)
        {
            return (traffic_processing.product_features.wc.test_access.Output*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Resolves the bix slot to the compatible-settings events object; a zeroed slot throws.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsEvents GetCompatibleSettingsEvents(NorveVia.UI.Clr.bix* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer.ICompatibleSettingsEvents)handle.Target;
    }

    /// <summary>
    /// After this call the bix slot holds 0, which the matching Get rejects.
    /// </summary>
    internal static unsafe void FreeCompatibleSettingsEvents(NorveVia.UI.Clr.bix* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Rebuilds the biz slot's handle and casts its target to the trace-control events interface.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents GetTraceControlEvents(NorveVia.UI.Clr.biz* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControlEvents)handle.Target;
    }

    /// <summary>
    /// Frees the biz slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeTraceControlEvents(NorveVia.UI.Clr.biz* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Resolves the bja slot to the advanced-disinfection events object.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionEvents GetAdvancedDisinfectionEvents(NorveVia.UI.Clr.bja* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionEvents)handle.Target;
    }

    /// <summary>
    /// Frees the bja slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeAdvancedDisinfectionEvents(NorveVia.UI.Clr.bja* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Turns a non-null wrapper into a UINotificationData pointer.
    /// </summary>
    internal static unsafe product_platform.UINotificationData* ToUINotificationData(EkaStruct value)
    {
        if (value != null)
        {
            return (product_platform.UINotificationData*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Resolves the bjb slot to the notification-queue events object.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueueEvents GetUINotificationQueueEvents(NorveVia.UI.Clr.bjb* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueueEvents)handle.Target;
    }

    /// <summary>
    /// Frees the bjb slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeUINotificationQueueEvents(NorveVia.UI.Clr.bjb* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Turns a non-null wrapper into a BalloonData pointer.
    /// </summary>
    internal static unsafe product_platform.BalloonData* ToBalloonData(EkaStruct value)
    {
        if (value != null)
        {
            return (product_platform.BalloonData*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Resolves the bjd slot to the balloon-queue events object.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueueEvents GetBalloonQueueEvents(NorveVia.UI.Clr.bjd* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueueEvents)handle.Target;
    }

    /// <summary>
    /// Frees the bjd slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeBalloonQueueEvents(NorveVia.UI.Clr.bjd* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// The interface name is used as it stands; it resolves the bje slot the same way as the other
    /// Get methods.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementRequstBreakerEvents GetKsnAgreementRequstBreakerEvents(NorveVia.UI.Clr.bje* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.IKsnAgreementRequstBreakerEvents)handle.Target;
    }

    /// <summary>
    /// Frees the bje slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeKsnAgreementRequstBreakerEvents(NorveVia.UI.Clr.bje* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// The Ksn and BlockingInformationList converters share the same null check and unchecked cast.
    /// </summary>
    internal static unsafe product.ksn.Ksn* ToKsn(EkaStruct value)
    {
        if (value != null)
        {
            return (product.ksn.Ksn*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe product.nsb.BlockingInformationList* ToBlockingInformationList(EkaStruct value)
    {
        if (value != null)
        {
            return (product.nsb.BlockingInformationList*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Resolves the bjf slot to the migration-distributive events object.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents GetKesKartMigrationDistributiveEvents(NorveVia.UI.Clr.bjf* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents)handle.Target;
    }

    /// <summary>
    /// Frees the bjf slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeKesKartMigrationDistributiveEvents(NorveVia.UI.Clr.bjf* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Views the wrapped struct as an activity Report after the null check.
    /// </summary>
    internal static unsafe product.kart.activity_report.Report* ToActivityReport(EkaStruct value)
    {
        if (value != null)
        {
            return (product.kart.activity_report.Report*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Resolves the bjg slot to the registration events object.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents GetRegistrationEvents(NorveVia.UI.Clr.bjg* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationEvents)handle.Target;
    }

    /// <summary>
    /// Frees the bjg slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreeRegistrationEvents(NorveVia.UI.Clr.bjg* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Views the wrapped struct as an Exclusions preset after the null check.
    /// </summary>
    internal static unsafe product.trusted_zone.presets.Exclusions* ToExclusions(EkaStruct value)
    {
        if (value != null)
        {
            return (product.trusted_zone.presets.Exclusions*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Resolves the bjh slot to the PLC storage events object.
    /// </summary>
    internal static unsafe NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents GetPlcStorageEvents(NorveVia.UI.Clr.bjh* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        return (NorveVia.Platform.NativeInterop.Eka.PlcChecker.IPlcStorageEvents)handle.Target;
    }

    /// <summary>
    /// Frees the bjh slot's handle and clears the slot.
    /// </summary>
    internal static unsafe void FreePlcStorageEvents(NorveVia.UI.Clr.bjh* handleSlot)
    {
        nint handlePtr = new IntPtr(*(int*)handleSlot);
        GCHandle handle = (GCHandle)handlePtr;
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Views the wrapped struct as a PlcRecord after the null check.
    /// </summary>
    internal static unsafe plc_checker.PlcRecord* ToPlcRecord(EkaStruct value)
    {
        if (value != null)
        {
            return (plc_checker.PlcRecord*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe product.facade.CloudXdrInfo* ToCloudXdrInfo(EkaStruct value)
    {
        if (value != null)
        {
            return (product.facade.CloudXdrInfo*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// The licensing and patch-management converters from here to AvailablePatchesData and
    /// ApprovedPatchesData follow one pattern: reject null, then cast NativeValue.
    /// </summary>
    internal static unsafe kes_platform.licensing.CheckLicensesInfo* ToCheckLicensesInfo(EkaStruct value)
    {
        if (value != null)
        {
            return (kes_platform.licensing.CheckLicensesInfo*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe kes_platform.licensing.CheckLicensesResult* ToCheckLicensesResult(EkaStruct value)
    {
        if (value != null)
        {
            return (kes_platform.licensing.CheckLicensesResult*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe watchdog.patch_management.PatchInfo* ToPatchInfo(EkaStruct value)
    {
        if (value != null)
        {
            return (watchdog.patch_management.PatchInfo*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe watchdog.patch_management.AvailablePatchesData* ToAvailablePatchesData(EkaStruct value)
    {
        if (value != null)
        {
            return (watchdog.patch_management.AvailablePatchesData*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    internal static unsafe watchdog.patch_management.ApprovedPatchesData* ToApprovedPatchesData(EkaStruct value)
    {
        if (value != null)
        {
            return (watchdog.patch_management.ApprovedPatchesData*)value.NativeValue;
        }
        throw new ArgumentException("failed: value != nullptr");
    }

    /// <summary>
    /// Passes the int stored at the start of context to vcq; nothing else in the context is read,
    /// and the context is not cleared.
    /// </summary>
    internal static unsafe void ReleaseMarshalContext(msclr.interop.details.bkj* context)
    {
        vcq(*(int*)context);
    }

    /// <summary>
    /// Treats both values as eka.types.variant_t and hands them to abyb, target first, then returns
    /// target so the call works in the shape of an assignment whose result can be chained.
    /// </summary>
    internal static unsafe product_platform.notification_center.helpers.InternalValue* AssignInternalValue(product_platform.notification_center.helpers.InternalValue* target, product_platform.notification_center.helpers.InternalValue* source)
    {
        abyb((eka.types.variant_t*)target, (eka.types.variant_t*)source);
        return target;
    }

    /// <summary>
    /// Passes target to aaum as an eka.types.variant_t, then releases the storage itself with
    /// delete only when bit 0 of flags is set. With flags 0 the memory stays in place for its
    /// owner; with flags 1 both steps run. The target address is returned in either case.
    /// </summary>
    internal static unsafe void* DestroyInternalValue(product_platform.notification_center.helpers.InternalValue* target, uint flags)
    {
        aaum((eka.types.variant_t*)target);
        if ((flags & 1u) != 0u)
        {
            // The size given to delete is fixed at 40, so this branch applies only to storage
            // allocated as a standalone InternalValue block.
            delete((void*)target, 40u);
        }
        return (void*)target;
    }

    /// <summary>
    /// Initializes target from source by passing both, as eka.types.variant_t pointers, to the
    /// two-argument aatz, then returns target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe product_platform.notification_center.helpers.InternalValue* ConstructInternalValue(product_platform.notification_center.helpers.InternalValue* target, product_platform.notification_center.helpers.InternalValue* source)
    {
        aatz((eka.types.variant_t*)target, (eka.types.variant_t*)source);
        return target;
    }

    /// <summary>
    /// The overload without a source calls the one-argument aatz on target alone.
    /// </summary>
    internal static unsafe product_platform.notification_center.helpers.InternalValue* ConstructInternalValue(product_platform.notification_center.helpers.InternalValue* target)
    {
        aatz((eka.types.variant_t*)target);
        return target;
    }

    /// <summary>
    /// Writes 0 to the 32-bit fields at offsets 0 and 4, then passes the part that starts at offset
    /// 8, typed as eka.fg, to vbd. The first eight bytes are therefore set before vbd runs. Returns
    /// target.
    /// </summary>
    internal static unsafe eka.fh* ConstructFh(eka.fh* target)
    {
        *(int*)target = 0;
        *(int*)((nint)target + 4) = 0;
        vbd((eka.fg*)((nint)target + 8));
        return target;
    }

    /// <summary>
    /// Performs the same steps as ConstructFh on eka.aul: both leading ints become 0, and the
    /// eka.fg part at offset 8 goes to vbd.
    /// </summary>
    internal static unsafe eka.aul* ConstructAul(eka.aul* target)
    {
        *(int*)target = 0;
        *(int*)((nint)target + 4) = 0;
        vbd((eka.fg*)((nint)target + 8));
        return target;
    }

    /// <summary>
    /// Acts only on the eka.fg part at offset 8, passing it to vbc; the two ints before it are left
    /// unchanged.
    /// </summary>
    internal static unsafe void DestroyBow(eka.bow* target)
    {
        vbc((eka.fg*)((nint)target + 8));
    }

    /// <summary>
    /// Wraps the events object in a Weak GCHandle and returns the handle value as a raw pointer for
    /// native storage. A weak handle does not keep the object alive: once the object is collected,
    /// Target reads null, so code that resolves this pointer has to cope with a null target. The
    /// handle stays allocated until GCHandle.Free is called on it, even after its object is gone.
    /// </summary>
    internal static unsafe void* AllocServiceSettingsEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    /// <summary>
    /// Each weak-handle method below repeats this pattern for one events interface; a null argument
    /// still yields a valid handle whose Target is null.
    /// </summary>
    internal static unsafe void* AllocComponentsStatisticsEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.IComponentsStatisticsEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocDeviceStateEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.IDeviceStateEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocUiStatUpdatableConfigEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.IUiStatUpdatableConfigEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    /// <summary>
    /// Every call allocates a new handle, so registering the same object twice produces two
    /// distinct pointers.
    /// </summary>
    internal static unsafe void* AllocWhoCallsPromoChangedEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IWhoCallsPromoChangedEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocZalsalioPromoChangedEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromoChangedEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocDebuggingMechanismsFacadeEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.IDebuggingMechanismsFacadeEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocABTestEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IABTestEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    /// <summary>
    /// The returned pointer stays valid as a handle value after its target is collected; only
    /// Target changes, to null.
    /// </summary>
    internal static unsafe void* AllocFeatureFlagsEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IFeatureFlagsEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocTaskConfigurationEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocTaskStateEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocPurchaseUrlProviderEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseUrlProviderEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocFilteredTaskEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.IFilteredTaskEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    /// <summary>
    /// Uses GCHandleType.Weak, not WeakTrackResurrection, so Target turns null as soon as the
    /// object becomes unreachable, before any finalizer runs.
    /// </summary>
    internal static unsafe void* AllocIpmNewsEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocUcpAccountInfoChangedEventWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.IUcpAccountInfoChangedEvent @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocLargeFilesUpdateEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.PerformanceTools.ILargeFilesUpdateEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocWeakSettingsBlockingApplicationsMonitorEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IWeakSettingsBlockingApplicationsMonitorEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocOutdatedBlockingApplicationsMonitorEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IOutdatedBlockingApplicationsMonitorEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocUnwantedBlockingApplicationsMonitorEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention.IUnwantedBlockingApplicationsMonitorEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    /// <summary>
    /// Creates a weak handle for the ignored-product registry events object, in the same way as its
    /// neighbours.
    /// </summary>
    internal static unsafe void* AllocIgnoredProductRegistryEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IIgnoredProductRegistryEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocUnwantedProductRegistryEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts.IUnwantedProductRegistryEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocKsdeInstallationStateEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeInstallationStateEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocKsdeDownloadEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKsdeDownloadEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocKsdeFacadeConnectionEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeConnectionEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    /// <summary>
    /// Converting the returned pointer back with GCHandle.FromIntPtr recovers the handle so that
    /// its Target can be read or the handle freed.
    /// </summary>
    internal static unsafe void* AllocWiFiProtectionStateEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocKsdeVpnConnectionEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocKsdeLicenseEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocWeakSettingsPerUserFacadeEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsPerUserFacadeEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocWeakSettingsScanStateEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsScanStateEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    internal static unsafe void* AllocWeakSettingsAutoDetectionStateEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings.IWeakSettingsAutoDetectionStateEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }

    /// <summary>
    /// Completes the set of weak-handle allocators; like the others, it leaves releasing the handle
    /// to whoever holds the pointer.
    /// </summary>
    internal static unsafe void* AllocDecryptImageServiceEventsWeakHandle(NorveVia.Platform.NativeInterop.Eka.Backup.IDecryptImageServiceEvents @object)
    {
        nint handlePtr = (nint)GCHandle.Alloc((object)@object, GCHandleType.Weak);
        return handlePtr.ToPointer();
    }
}
