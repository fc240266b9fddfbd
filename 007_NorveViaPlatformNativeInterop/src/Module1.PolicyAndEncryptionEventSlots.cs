/*
 * Links native records to managed event sinks by storing a GCHandle, as a 64-bit integer, in the
 * first eight bytes of each record. Each Get method turns that integer back into a handle and
 * casts its target to the expected interface. Each Free method releases the handle and writes zero
 * so the slot no longer holds it. For the module inventory callback and the input handler, Alloc
 * first creates a handle with no target and Set attaches the managed object, so the order is
 * Alloc, Set, any number of Gets, then one Free. The To methods unwrap an EkaStruct into a typed
 * pointer to its native data and reject null with an ArgumentException.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Clr;
using Eka = NorveVia.Platform.NativeInterop.Eka;
using Product = NorveVia.Platform.NativeInterop.Eka.Product;

#nullable disable

internal partial class Module1
{
  /// <summary>
  /// Releases the handle stored in the record's first eight bytes and clears that slot. A second
  /// call on the same record would convert zero back into a handle, and the GCHandle conversion
  /// rejects zero with InvalidOperationException.
  /// </summary>
  internal static unsafe void FreeDisposableHandle(ClrRecord30* l)
  {
    // The explicit IntPtr-to-GCHandle conversion goes through GCHandle.FromIntPtr, so the slot
    // must hold the IntPtr form of a handle that is still allocated.
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    // The handle is freed before the slot is zeroed, so the stored number is still valid at the
    // moment it is converted back.
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Recovers the managed sink for a native record: the slot's long is widened to IntPtr and turned
  /// back into a handle, and its Target is cast. A target of another type throws
  /// InvalidCastException, while a null target comes back as null.
  /// </summary>
  internal static unsafe Product.Facade.IBadUsbStateEvents GetBadUsbStateEvents(
    ClrRecord24* l)
  {
    return (Product.Facade.IBadUsbStateEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  /// <summary>
  /// Follows the same release rule as the other Free methods: at most one call per stored handle,
  /// after which Get on this record can no longer succeed.
  /// </summary>
  internal static unsafe void FreeBadUsbStateEvents(ClrRecord24* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Reads the slot exactly as the bad-USB getter does; only the interface in the cast differs, and
  /// that cast is what checks the stored object's type.
  /// </summary>
  internal static unsafe Product.Facade.IPolicyStateEvents GetPolicyStateEvents(
    ClrRecord25* l)
  {
    return (Product.Facade.IPolicyStateEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  /// <summary>
  /// After this returns, the zero in the slot marks the record as having no live handle.
  /// </summary>
  internal static unsafe void FreePolicyStateEvents(ClrRecord25* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// The ClrRecord35 pointer is only read through its first eight bytes, so any record type with a
  /// handle at offset zero fits this pattern.
  /// </summary>
  internal static unsafe Product.Ksvla.ISvmConnectionStatusEvents GetSvmConnectionStatusEvents(
    ClrRecord35* l)
  {
    return (Product.Ksvla.ISvmConnectionStatusEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeSvmConnectionStatusEvents(ClrRecord35* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Unwraps an EkaStruct into a pointer to its native SvmConnectionInfo. The cast does no type
  /// check, so the caller must pass a wrapper whose NativeValue points to that layout.
  /// </summary>
  internal static unsafe product.ksvla.SvmConnectionInfo* ToSvmConnectionInfo(
    EkaStruct value)
  {
    // A null wrapper has no native value to read, so it is reported as an argument error instead
    // of being turned into a null pointer.
    if (value != null)
      return (product.ksvla.SvmConnectionInfo*) value.NativeValue;
    // Every To method throws this same message, so the text alone does not show which converter
    // failed; the stack trace does.
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe Product.Ksvla.IViisConnectionStatusEvents GetViisConnectionStatusEvents(
    ClrRecord37* l)
  {
    return (Product.Ksvla.IViisConnectionStatusEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeViisConnectionStatusEvents(ClrRecord37* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Same unwrapping as ToSvmConnectionInfo, for the VIIS connection record; the pointer is
  /// returned as-is, with no copy made here.
  /// </summary>
  internal static unsafe product.ksvla.ViisConnectionInfo* ToViisConnectionInfo(
    EkaStruct value)
  {
    if (value != null)
      return (product.ksvla.ViisConnectionInfo*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// The result points into the memory the EkaStruct wraps, so it is usable only while that
  /// wrapper's native value stays valid.
  /// </summary>
  internal static unsafe licensing.agreements.AcceptanceFact* ToAcceptanceFact(
    EkaStruct value)
  {
    if (value != null)
      return (licensing.agreements.AcceptanceFact*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// This interface is reached through the Eka alias under ProductPlatform, not through the Product
  /// alias used by the facade getters.
  /// </summary>
  internal static unsafe Eka.ProductPlatform.IAggregatedAgreementsEvents GetAggregatedAgreementsEvents(
    ClrRecord43* l)
  {
    return (Eka.ProductPlatform.IAggregatedAgreementsEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeAggregatedAgreementsEvents(ClrRecord43* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// The category tree, category and executable converters differ only in the pointer type they
  /// produce from NativeValue.
  /// </summary>
  internal static unsafe product.AppCategoriesTree* ToAppCategoriesTree(
    EkaStruct value)
  {
    if (value != null)
      return (product.AppCategoriesTree*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe product.AppCategory* ToAppCategory(EkaStruct value)
  {
    if (value != null)
      return (product.AppCategory*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe product.ExecutableInfo* ToExecutableInfo(
    EkaStruct value)
  {
    if (value != null)
      return (product.ExecutableInfo*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// Reads the callback installed by SetModuleInventoryCallbackTarget. Between
  /// AllocModuleInventoryCallback and the first Set the target is null, so this returns null.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe Product.IModuleInventoryCallback GetModuleInventoryCallback(NativeVulnerabilityHandle* l)
  {
    return (Product.IModuleInventoryCallback) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  /// <summary>
  /// Replaces the target of the existing handle in place instead of allocating a new one. The long
  /// in the record stays the same, and the record pointer is returned for chaining.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe NativeVulnerabilityHandle* SetModuleInventoryCallbackTarget(NativeVulnerabilityHandle* l, Product.IModuleInventoryCallback t)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    // Assigning a target needs an allocated handle; on a zeroed slot the conversion above already
    // throws InvalidOperationException.
    gcHandle.Target = (object) t;
    return l;
  }

  /// <summary>
  /// Ends the Alloc, Set, Get sequence for the module inventory callback; after it, only a fresh
  /// Alloc makes the record usable again.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeModuleInventoryCallback(NativeVulnerabilityHandle* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Allocates a handle with no target and stores it in the slot. Each Alloc needs one matching
  /// Free before the slot is allocated again, because a second Alloc overwrites the stored value.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe NativeVulnerabilityHandle* AllocModuleInventoryCallback(NativeVulnerabilityHandle* l)
  {
    *(long*) l = (long) (IntPtr) GCHandle.Alloc((object) null);
    // Returning the record lets the call nest, as in
    // SetModuleInventoryCallbackTarget(AllocModuleInventoryCallback(p), cb).
    return l;
  }

  /// <summary>
  /// The same null rule applies here as in every other To method: null throws, non-null is cast
  /// without checks.
  /// </summary>
  internal static unsafe kiskes_common.TemporaryPasswordSettings* ToTemporaryPasswordSettings(
    EkaStruct value)
  {
    if (value != null)
      return (kiskes_common.TemporaryPasswordSettings*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// The component status sink is stored in a ClrRecord22; its release pairs with
  /// FreeComponentStatusChangeEvents below.
  /// </summary>
  internal static unsafe Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents GetComponentStatusChangeEvents(
    ClrRecord22* l)
  {
    return (Product.Facade.ComponentStatusProvider.IComponentStatusChangeEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeComponentStatusChangeEvents(ClrRecord22* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe product.facade.component_status_provider.ComponentStatus* ToComponentStatus(
    EkaStruct value)
  {
    if (value != null)
      return (product.facade.component_status_provider.ComponentStatus*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// The target type sits in a deeper namespace, but the conversion is the same one-step cast of
  /// NativeValue.
  /// </summary>
  internal static unsafe traffic_processing.product_features.wc.test_access.Output* ToTestAccessOutput(
    EkaStruct value)
  {
    if (value != null)
      return (traffic_processing.product_features.wc.test_access.Output*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// Here the handle sits at offset zero of a NativeRippleState record; only those first eight
  /// bytes are read.
  /// </summary>
  internal static unsafe Eka.CompatibilityLayer.ICompatibleSettingsEvents GetCompatibleSettingsEvents(
    NativeRippleState* l)
  {
    return (Eka.CompatibilityLayer.ICompatibleSettingsEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeCompatibleSettingsEvents(NativeRippleState* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Trace control events use the same read path; a freed or zeroed slot throws before the cast is
  /// reached.
  /// </summary>
  internal static unsafe Eka.ProductPlatform.Traces.ITraceControlEvents GetTraceControlEvents(
    ClrRecord55* l)
  {
    return (Eka.ProductPlatform.Traces.ITraceControlEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeTraceControlEvents(ClrRecord55* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe Eka.ProductPlatform.IAdvancedDisinfectionEvents GetAdvancedDisinfectionEvents(
    ClrRecord42* l)
  {
    return (Eka.ProductPlatform.IAdvancedDisinfectionEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeAdvancedDisinfectionEvents(ClrRecord42* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Notification data and balloon data each have a converter next to the getter and release pair
  /// for their queue's events.
  /// </summary>
  internal static unsafe product_platform.UINotificationData* ToUiNotificationData(
    EkaStruct value)
  {
    if (value != null)
      return (product_platform.UINotificationData*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe Eka.ProductPlatform.IUINotificationQueueEvents GetUiNotificationQueueEvents(
    ClrRecord49* l)
  {
    return (Eka.ProductPlatform.IUINotificationQueueEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeUiNotificationQueueEvents(ClrRecord49* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe product_platform.BalloonData* ToBalloonData(
    EkaStruct value)
  {
    if (value != null)
      return (product_platform.BalloonData*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe Eka.ProductPlatform.IBalloonQueueEvents GetBalloonQueueEvents(
    ClrRecord44* l)
  {
    return (Eka.ProductPlatform.IBalloonQueueEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeBalloonQueueEvents(ClrRecord44* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// The getter's name spells "Request", while the interface it casts to is spelled
  /// IKsnAgreementRequstBreakerEvents; both names are kept as declared.
  /// </summary>
  internal static unsafe Eka.Product.IKsnAgreementRequstBreakerEvents GetKsnAgreementRequestBreakerEvents(
    ClrRecord31* l)
  {
    return (Eka.Product.IKsnAgreementRequstBreakerEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeKsnAgreementRequestBreakerEvents(ClrRecord31* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Returns the Ksn pointer from the wrapper; null input throws as in the other converters.
  /// </summary>
  internal static unsafe product.ksn.Ksn* ToKsn(EkaStruct value)
  {
    if (value != null)
      return (product.ksn.Ksn*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe product.nsb.BlockingInformationList* ToBlockingInformationList(
    EkaStruct value)
  {
    if (value != null)
      return (product.nsb.BlockingInformationList*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents GetKesKartMigrationDistributiveEvents(
    ClrRecord33* l)
  {
    return (Eka.Product.Kart.KesMigration.IKesKartMigrationDistributiveEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeKesKartMigrationDistributiveEvents(ClrRecord33* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe product.kart.activity_report.Report* ToActivityReport(
    EkaStruct value)
  {
    if (value != null)
      return (product.kart.activity_report.Report*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe Eka.Product.Kart.Registration.IRegistrationEvents GetRegistrationEvents(
    ClrRecord34* l)
  {
    return (Eka.Product.Kart.Registration.IRegistrationEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeRegistrationEvents(ClrRecord34* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe product.trusted_zone.presets.Exclusions* ToExclusions(
    EkaStruct value)
  {
    if (value != null)
      return (product.trusted_zone.presets.Exclusions*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// The PLC storage sink uses a ClrRecord17 slot and pairs with ToPlcRecord for the records its
  /// events carry.
  /// </summary>
  internal static unsafe Eka.PlcChecker.IPlcStorageEvents GetPlcStorageEvents(ClrRecord17* l)
  {
    return (Eka.PlcChecker.IPlcStorageEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreePlcStorageEvents(ClrRecord17* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe plc_checker.PlcRecord* ToPlcRecord(EkaStruct value)
  {
    if (value != null)
      return (plc_checker.PlcRecord*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe product.facade.CloudXdrInfo* ToCloudXdrInfo(
    EkaStruct value)
  {
    if (value != null)
      return (product.facade.CloudXdrInfo*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe watchdog.patch_management.PatchInfo* ToPatchInfo(
    EkaStruct value)
  {
    if (value != null)
      return (watchdog.patch_management.PatchInfo*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// The license state sink is held in a NativePulseState record, again as a handle in its first
  /// eight bytes.
  /// </summary>
  internal static unsafe Eka.KesPlatform.Licensing.ILicenseStateEvents GetLicenseStateEvents(
    NativePulseState* l)
  {
    return (Eka.KesPlatform.Licensing.ILicenseStateEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeLicenseStateEvents(NativePulseState* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// The check-info and check-result converters share one pattern and differ only in the target
  /// struct.
  /// </summary>
  internal static unsafe kes_platform.licensing.CheckLicensesInfo* ToCheckLicensesInfo(
    EkaStruct value)
  {
    if (value != null)
      return (kes_platform.licensing.CheckLicensesInfo*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe kes_platform.licensing.CheckLicensesResult* ToCheckLicensesResult(
    EkaStruct value)
  {
    if (value != null)
      return (kes_platform.licensing.CheckLicensesResult*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// The declared return type says Eka.Product.Facade while the cast says Product.Facade; the
  /// Product alias maps to Eka.Product, so both name the same interface.
  /// </summary>
  internal static unsafe Eka.Product.Facade.IProfileStatisticsMonitorEvents GetProfileStatisticsMonitorEvents(
    ClrRecord27* l)
  {
    return (Product.Facade.IProfileStatisticsMonitorEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeProfileStatisticsMonitorEvents(ClrRecord27* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Here too the cast uses the Product alias, which resolves to the same
  /// Eka.Product.DiskEncryption type as the return type.
  /// </summary>
  internal static unsafe Eka.Product.DiskEncryption.Facade.IFdePasswordRequestEvents GetFdePasswordRequestEvents(
    ClrRecord19* l)
  {
    return (Product.DiskEncryption.Facade.IFdePasswordRequestEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeFdePasswordRequestEvents(ClrRecord19* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe file_encryption.PortableModeStatus* ToPortableModeStatus(
    EkaStruct value)
  {
    if (value != null)
      return (file_encryption.PortableModeStatus*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// Portable-mode requests are held in a NativeFadeState record, read like every other slot here.
  /// </summary>
  internal static unsafe Eka.FileEncryption.IPortableModeRequests GetPortableModeRequests(
    NativeFadeState* l)
  {
    return (Eka.FileEncryption.IPortableModeRequests) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreePortableModeRequests(NativeFadeState* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// The four file-encryption converters share one rule: null throws, otherwise NativeValue is
  /// reinterpreted as the named struct.
  /// </summary>
  internal static unsafe file_encryption.RemovableEncryptionStatistic* ToRemovableEncryptionStatistic(
    EkaStruct value)
  {
    if (value != null)
      return (file_encryption.RemovableEncryptionStatistic*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe file_encryption.RemovableEncryptionStatus* ToRemovableEncryptionStatus(
    EkaStruct value)
  {
    if (value != null)
      return (file_encryption.RemovableEncryptionStatus*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe file_encryption.CryptoArchiveInfo* ToCryptoArchiveInfo(
    EkaStruct value)
  {
    if (value != null)
      return (file_encryption.CryptoArchiveInfo*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  internal static unsafe file_encryption.CryptoArchiveStatistics* ToCryptoArchiveStatistics(
    EkaStruct value)
  {
    if (value != null)
      return (file_encryption.CryptoArchiveStatistics*) value.NativeValue;
    throw new ArgumentException("failed: value != nullptr");
  }

  /// <summary>
  /// The crypto archive sink's events go with the CryptoArchiveInfo and CryptoArchiveStatistics
  /// pointers produced by the converters above.
  /// </summary>
  internal static unsafe Eka.Product.Facade.Tray.ICryptoArchiveEvents GetCryptoArchiveEvents(
    ClrRecord29* l)
  {
    return (Eka.Product.Facade.Tray.ICryptoArchiveEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeCryptoArchiveEvents(ClrRecord29* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Removable-drive encryption and challenge-response sinks use separate records, ClrRecord21 and
  /// ClrRecord20, so freeing one leaves the other intact.
  /// </summary>
  internal static unsafe Eka.Product.EncryptionCommon.IRemovableDriveEncryptionEvents GetRemovableDriveEncryptionEvents(
    ClrRecord21* l)
  {
    return (Eka.Product.EncryptionCommon.IRemovableDriveEncryptionEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeRemovableDriveEncryptionEvents(ClrRecord21* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe Eka.Product.EncryptionCommon.IChallengeResponseFacadeEvents GetChallengeResponseFacadeEvents(
    ClrRecord20* l)
  {
    return (Eka.Product.EncryptionCommon.IChallengeResponseFacadeEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeChallengeResponseFacadeEvents(ClrRecord20* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe Product.IPersonalCloudStatusEvents GetPersonalCloudStatusEvents(
    ClrRecord32* l)
  {
    return (Product.IPersonalCloudStatusEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreePersonalCloudStatusEvents(ClrRecord32* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// The rollback availability sink follows the same pattern of getting the target while the handle
  /// lives and zeroing the slot on release.
  /// </summary>
  internal static unsafe Product.Update.IRollbackAvailabilityEvents GetRollbackAvailabilityEvents(
    ClrRecord38* l)
  {
    return (Product.Update.IRollbackAvailabilityEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeRollbackAvailabilityEvents(ClrRecord38* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  internal static unsafe Product.Ztna.IRaVpnTaskEvents GetRaVpnTaskEvents(ClrRecord39* l)
  {
    return (Product.Ztna.IRaVpnTaskEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeRaVpnTaskEvents(ClrRecord39* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// The components statistics sink is the last of the fixed handle pairs; only the input handler
  /// below also has Alloc and Set.
  /// </summary>
  internal static unsafe Eka.Product.Facade.Tray.IComponentsStatisticsEvents GetComponentsStatisticsEvents(
    ClrRecord28* l)
  {
    return (Eka.Product.Facade.Tray.IComponentsStatisticsEvents) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  internal static unsafe void FreeComponentsStatisticsEvents(ClrRecord28* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Returns the handler currently attached to the keyboard input record. It is null between
  /// AllocInputHandler and SetInputHandlerTarget.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe Eka.KeyboardAuthorization.IInputHandler GetInputHandler(
    NativeWebHandle* l)
  {
    return (Eka.KeyboardAuthorization.IInputHandler) ((GCHandle) new IntPtr(*(long*) l)).Target;
  }

  /// <summary>
  /// Swaps the handler without reallocating, so native code holding this record keeps seeing the
  /// same slot value.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe NativeWebHandle* SetInputHandlerTarget(
    NativeWebHandle* l,
    Eka.KeyboardAuthorization.IInputHandler t)
  {
    // The conversion requires a nonzero slot, so AllocInputHandler must have run first.
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Target = (object) t;
    return l;
  }

  /// <summary>
  /// Releases the input handler's handle; afterwards GetInputHandler on this record throws until
  /// AllocInputHandler runs again.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeInputHandler(NativeWebHandle* l)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(long*) l);
    gcHandle.Free();
    *(long*) l = 0L;
  }

  /// <summary>
  /// Allocates an empty handle for the input handler record, mirroring
  /// AllocModuleInventoryCallback.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe NativeWebHandle* AllocInputHandler(NativeWebHandle* l)
  {
    *(long*) l = (long) (IntPtr) GCHandle.Alloc((object) null);
    // Returning the same pointer allows SetInputHandlerTarget(AllocInputHandler(p), h) to allocate
    // and attach in one expression.
    return l;
  }
}
