/*
 * Connects native platform structs to managed listeners for backup, drive health, notifications,
 * licensing, network state and other product events. Two helper shapes repeat throughout. One
 * turns an EkaStruct wrapper into a typed pointer to its NativeValue, and throws ArgumentException
 * when the wrapper is null. The other treats the first 32 bits of a native slot struct as a
 * GCHandle value that carries a managed listener. For a slot the expected order is: allocate an
 * empty handle, store a listener in it, read the listener back whenever native code calls in, and
 * finally free the handle, which writes zero into the slot.
 */
using System;
using System.Runtime.InteropServices;

using backup;

using cf;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask;
using NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Kis;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch;
using NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools;
using NorveVia.Platform.NativeInterop.Eka.Sw;
using NorveVia.Platform.NativeInterop.Eka.Tracer;

using NorveVia.UI.Clr;

internal partial class Module1
{
  /// <summary>
  /// The result is only the wrapper's NativeValue cast to the native parental control application
  /// type, so it stays usable only as long as that native memory does. A null wrapper throws
  /// ArgumentException instead of yielding a null pointer.
  /// </summary>
  internal static unsafe cf.parental_control.Application *rbp(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (cf.parental_control.Application *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// Reads the listener from the slot. The first int of the bcr struct is widened to an IntPtr,
  /// turned back into a GCHandle, and its Target is cast to ILocalFilesCrawlerCallback. A handle
  /// whose target was never set gives null, and a target of another type makes the cast throw
  /// InvalidCastException.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe ILocalFilesCrawlerCallback rbq(bcr *l) => (ILocalFilesCrawlerCallback) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Puts the listener into the handle that is already in the slot instead of allocating a new one.
  /// The int stored in the slot therefore stays the same, and native code that kept it still
  /// reaches the new listener. Returns the same pointer so the call can follow rbt directly.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bcr *rbr(bcr *l, ILocalFilesCrawlerCallback listener)
  {
    // The slot must have been filled by rbt and not yet released by rbs, otherwise the int does
    // not name a live handle.
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    // While the handle lives, the new listener stays reachable for the garbage collector. An
    // earlier listener is no longer held through this slot.
    handle.Target = listener;
    return l;
  }

  /// <summary>
  /// Releases the crawler callback handle so its listener can be collected. Call it exactly once
  /// for each handle rbt created.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void rbs(bcr *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    // Freeing first and then zeroing the slot marks it as released, so it cannot be mistaken for a
    // live handle afterwards.
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Allocates a normal handle with a null target and writes its IntPtr value into the slot's first
  /// int. For example, a handle value of 0x0041A2F8 is stored as 4301560, and rbq later widens that
  /// int back to the same IntPtr. This must run before rbr or rbq use the slot.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal static unsafe bcr *rbt(bcr *l)
  {
    *(int *) l = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToPointer();
    return l;
  }

  /// <summary>
  /// Uses the same slot scheme as the crawler helpers above, here for bcu slots that carry a backup
  /// task callback.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe IBackupTaskCallback rbu(bcu *l) => (IBackupTaskCallback) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Swaps the backup task listener into the existing handle, leaves the slot value unchanged, and
  /// returns the slot for chaining.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe bcu *rbv(bcu *l, IBackupTaskCallback listener)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Target = listener;
    return l;
  }

  /// <summary>
  /// Frees the backup callback handle and zeroes the slot. Pair each call with one rbx.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void rbw(bcu *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Creates the empty handle for a bcu slot. rbv fills it later and rbw releases it.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bcu *rbx(bcu *l)
  {
    *(int *) l = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToPointer();
    return l;
  }

  /// <summary>
  /// Gives the native backup description behind an EkaStruct. Like every unwrapper here, a null
  /// wrapper throws, so a returned pointer is never null.
  /// </summary>
  internal static unsafe backup.oneshot_backup_task.BackupDescription *rby(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (backup.oneshot_backup_task.BackupDescription *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// Same unwrap, for the statistics of a one-shot backup task.
  /// </summary>
  internal static unsafe backup.oneshot_backup_task.BackupTaskStatistics *rbz(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (backup.oneshot_backup_task.BackupTaskStatistics *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// For bcv slots only read and release helpers appear here. The slot must hold a live handle
  /// whose Target implements IDriveHealthMonitorEvents.
  /// </summary>
  internal static unsafe IDriveHealthMonitorEvents rca(bcv *l) => (IDriveHealthMonitorEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Frees the drive health handle and then zeroes the slot, in the same order as rbs.
  /// </summary>
  internal static unsafe void rcb(bcv *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Unwraps the native SMART data for a drive. rcd below does the same for the drive's common
  /// information.
  /// </summary>
  internal static unsafe bl.drive_health_monitor.DriveSmartInformation *rcc(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (bl.drive_health_monitor.DriveSmartInformation *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  internal static unsafe bl.drive_health_monitor.DriveCommonInformation *rcd(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (bl.drive_health_monitor.DriveCommonInformation *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// Reads the notification provider listener from a bcz slot. A null Target comes back as null.
  /// </summary>
  internal static unsafe INotificationsProviderEvents rce(bcz *l) => (INotificationsProviderEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Releases the bcz handle. After this call the slot is zero and must not be read again.
  /// </summary>
  internal static unsafe void rcf(bcz *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Unwraps a single native notification record. rch below unwraps the aggregated protection
  /// status.
  /// </summary>
  internal static unsafe bl.notification_center.Notification *rcg(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (bl.notification_center.Notification *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  internal static unsafe bl.notification_center.AggregatedProtectionStatus *rch(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (bl.notification_center.AggregatedProtectionStatus *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// The bdb slot helpers for the SecureTouch handler go through the full cycle: rcl allocates, rcj
  /// stores, this method reads, and rck frees.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe ISecureTouchHandler rci(bdb *l) => (ISecureTouchHandler) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Changes only the handle's target. The slot keeps the value native code already holds.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bdb *rcj(bdb *l, ISecureTouchHandler listener)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Target = listener;
    return l;
  }

  /// <summary>
  /// Frees the SecureTouch handle and zeroes the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void rck(bdb *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Allocates an empty handle for a bdb slot. Without a later rck the handle is never freed.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bdb *rcl(bdb *l)
  {
    *(int *) l = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToPointer();
    return l;
  }

  /// <summary>
  /// Reads the SSO request result callback from a bdd slot. rcp must have allocated the handle and
  /// rcn stored the callback.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe ISsoRequestResult rcm(bdd *l) => (ISsoRequestResult) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Stores the SSO result callback in the handle already in the slot and returns the slot pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bdd *rcn(bdd *l, ISsoRequestResult listener)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Target = listener;
    return l;
  }

  /// <summary>
  /// Frees the SSO callback handle and clears the slot to zero.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void rco(bdd *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Allocates the empty handle for a bdd slot and returns the same pointer.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bdd *rcp(bdd *l)
  {
    *(int *) l = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToPointer();
    return l;
  }

  /// <summary>
  /// Internet state listeners in bde slots have read and release helpers here. rcs and rct do the
  /// same for network state listeners in bdf slots.
  /// </summary>
  internal static unsafe IInternetStateEvents rcq(bde *l) => (IInternetStateEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rcr(bde *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  internal static unsafe INetworkStateEvents rcs(bdf *l) => (INetworkStateEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rct(bdf *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the GUI restart control listener. The paired rcv frees the handle and zeroes the slot.
  /// </summary>
  internal static unsafe IGuiRestartControlEvents rcu(bdg *l) => (IGuiRestartControlEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rcv(bdg *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the IPM user preference listener from a bdi slot. rcx releases it.
  /// </summary>
  internal static unsafe IIpmUserPreferencesEvents rcw(bdi *l) => (IIpmUserPreferencesEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rcx(bdi *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Unwraps the native persistent IPM settings for the user.
  /// </summary>
  internal static unsafe product_platform.ipm.IpmUserPersistentSettings *rcy(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (product_platform.ipm.IpmUserPersistentSettings *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// Reads the bases grace period listener from a bdk slot. rda releases it.
  /// </summary>
  internal static unsafe IBasesGracePeriodEvents rcz(bdk *l) => (IBasesGracePeriodEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rda(bdk *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Unwraps a native traffic amount. rdc below unwraps the fuller traffic statistics.
  /// </summary>
  internal static unsafe product_platform.TrafficAmount *rdb(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (product_platform.TrafficAmount *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  internal static unsafe product_platform.TrafficStatistics *rdc(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (product_platform.TrafficStatistics *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// Reads the news notification listener from a bdl slot. rde releases it.
  /// </summary>
  internal static unsafe IShowNewsNotificationsEvents rdd(bdl *l) => (IShowNewsNotificationsEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rde(bdl *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the tracer listener from a bdm slot. rdg releases it.
  /// </summary>
  internal static unsafe ITracerEvents rdf(bdm *l) => (ITracerEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rdg(bdm *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the error report listener from a bdo slot. rdi releases it.
  /// </summary>
  internal static unsafe IErrorReportNotifications rdh(bdo *l) => (IErrorReportNotifications) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rdi(bdo *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the product update listener from a bdp slot. rdk releases it.
  /// </summary>
  internal static unsafe IProductUpdateNotifications rdj(bdp *l) => (IProductUpdateNotifications) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rdk(bdp *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Unwraps the native product installation state. rdm and rdn read and release its listener in
  /// bdu slots.
  /// </summary>
  internal static unsafe kis.ui.KlProductInstallationState *rdl(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (kis.ui.KlProductInstallationState *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  internal static unsafe IKlProductInstallationStateEvents rdm(bdu *l) => (IKlProductInstallationStateEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rdn(bdu *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// The bdw helpers for the license content extension callback follow the full cycle: rdr
  /// allocates, rdp stores, this method reads, and rdq frees.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe IExtendLicenseContentAsyncCallback rdo(bdw *l) => (IExtendLicenseContentAsyncCallback) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Replaces the handle target with the license callback and returns the slot unchanged.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bdw *rdp(bdw *l, IExtendLicenseContentAsyncCallback listener)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Target = listener;
    return l;
  }

  /// <summary>
  /// Frees the license callback handle and zeroes the slot. Call it once per rdr.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void rdq(bdw *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Allocates the empty handle for a bdw slot.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bdw *rdr(bdw *l)
  {
    *(int *) l = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToPointer();
    return l;
  }

  /// <summary>
  /// Reads the product feature provider listener from a bdx slot. rdu unwraps the feature state and
  /// reason that accompany it.
  /// </summary>
  internal static unsafe IProductFeatureProviderEvent rds(bdx *l) => (IProductFeatureProviderEvent) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rdt(bdx *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  internal static unsafe product_platform.ProductFeatureStateAndReason *rdu(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (product_platform.ProductFeatureStateAndReason *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// Reads the support info collector listener from a bdz slot. rdx unwraps the native startup
  /// info.
  /// </summary>
  internal static unsafe ISupportInfoCollectorEvents rdv(bdz *l) => (ISupportInfoCollectorEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rdw(bdz *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  internal static unsafe product_platform.support_tools.StartupInfo *rdx(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (product_platform.support_tools.StartupInfo *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// The bee helpers for the content async callback follow the full cycle: reb allocates, rdz
  /// stores, this method reads, and rea frees.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe IContentAsyncCallback rdy(bee *l) => (IContentAsyncCallback) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Stores the content callback in the existing handle and returns the slot pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bee *rdz(bee *l, IContentAsyncCallback listener)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Target = listener;
    return l;
  }

  /// <summary>
  /// Frees the content callback handle and zeroes the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void rea(bee *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Allocates the empty handle for a bee slot.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe bee *reb(bee *l)
  {
    *(int *) l = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToPointer();
    return l;
  }

  /// <summary>
  /// Reads the content update listener from a bef slot. red releases it.
  /// </summary>
  internal static unsafe IContentUpdateNotification rec(bef *l) => (IContentUpdateNotification) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void red(bef *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the primary license change listener from a beh slot. reg releases it.
  /// </summary>
  internal static unsafe IPrimaryLicenseChangedEvents ree(beh *l) => (IPrimaryLicenseChangedEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void reg(beh *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the heuristic info listener from a bei slot. rei releases it.
  /// </summary>
  internal static unsafe IHeuristicInfoProviderEvents reh(bei *l) => (IHeuristicInfoProviderEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rei(bei *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the product state listener from a bej slot. rek releases it.
  /// </summary>
  internal static unsafe IProductStateEvents rej(bej *l) => (IProductStateEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rek(bej *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the forced product mode activation listener from a bek slot. rem releases it.
  /// </summary>
  internal static unsafe IProductModeForceActivationChangedEvent rel(bek *l) => (IProductModeForceActivationChangedEvent) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void rem(bek *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Reads the compromised accounts storage listener from a bel slot. rep unwraps the native data
  /// for one detected account.
  /// </summary>
  internal static unsafe IDetectedCompromisedAccountsStorageEvents ren(bel *l) => (IDetectedCompromisedAccountsStorageEvents) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  internal static unsafe void reo(bel *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  internal static unsafe bl.user_accounts_check.DetectedCompromisedAccountData *rep(NorveVia.Platform.NativeInterop.Details.EkaStruct value) => value != null ? (bl.user_accounts_check.DetectedCompromisedAccountData *)value.NativeValue : throw new System.ArgumentException("failed: value != nullptr");

  /// <summary>
  /// The beo helpers for the account breach refresh listener follow the full cycle: reu allocates,
  /// rer stores, this method reads, and ret frees.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe IRefreshAccountBreachesListener req(beo *l) => (IRefreshAccountBreachesListener) GCHandle.FromIntPtr(new IntPtr(*(int *) l)).Target;

  /// <summary>
  /// Puts the breach refresh listener into the existing handle and returns the slot pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe beo *rer(beo *l, IRefreshAccountBreachesListener listener)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Target = listener;
    return l;
  }

  /// <summary>
  /// Frees the breach refresh handle and zeroes the slot.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void ret(beo *l)
  {
    GCHandle handle = (GCHandle) new IntPtr(*(int *) l);
    handle.Free();
    *(int *) l = 0;
  }

  /// <summary>
  /// Allocates the empty handle for a beo slot. It must run before rer or req use the slot.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe beo *reu(beo *l)
  {
    *(int *) l = (int) GCHandle.ToIntPtr(GCHandle.Alloc((object) null)).ToPointer();
    return l;
  }
}
