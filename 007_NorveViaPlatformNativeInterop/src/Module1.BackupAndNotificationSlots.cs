internal partial class Module1
{
    /// <summary>
    /// Reinterprets the NativeValue carried by an EkaStruct wrapper as a backup.StorageInfo
    /// pointer. The method allocates nothing itself, so the returned pointer refers to whatever
    /// native memory the wrapper points at and is usable only while that memory stays alive.
    /// </summary>
    internal static unsafe global::backup.StorageInfo* AsStorageInfoPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::backup.StorageInfo* localValue = default(global::backup.StorageInfo*);
        // Only the wrapper reference is tested. A null wrapper throws ArgumentException, while a
        // non-null wrapper whose NativeValue is zero passes the check and comes back as a null
        // pointer.
        if (value != null)
        {
            // The null-forgiving operator only silences nullable analysis; the branch condition
            // has already ensured value is not null.
            localValue = (global::backup.StorageInfo*)value!.NativeValue;
        }
        else
        {
            // This message text is the same in every As* conversion here, so it does not say which
            // target type failed; the stack trace does.
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        // localValue starts as a null pointer, but that default is never returned, because the
        // else branch throws before control reaches this line.
        return localValue;
    }

    /// <summary>
    /// Maps a native slot back to the managed IDraftBackupTaskProviderEvents object it refers to.
    /// The first eight bytes at l are taken as the integer value of a GCHandle, and nothing else in
    /// the pointed-to struct is read.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents GetDraftBackupTaskProviderEvents(global::NorveVia.UI.Clr.NativeSliderState* l)
    {
        // The slot is always read as a 64-bit long, whatever struct type l is declared as, so l
        // must be non-null and point to at least eight readable bytes. In a 32-bit process, new
        // IntPtr(long) throws OverflowException for values outside the 32-bit range.
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        // This explicit conversion behaves like GCHandle.FromIntPtr. A slot value of 0 becomes
        // IntPtr.Zero and throws InvalidOperationException, which is what happens after
        // FreeDraftBackupTaskProviderEvents has zeroed the slot.
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        // A handle with a null target returns null. A target of any other type makes the cast
        // throw InvalidCastException.
        return (global::NorveVia.Platform.NativeInterop.Eka.Backup.IDraftBackupTaskProviderEvents)handle!.Target;
    }

    /// <summary>
    /// Releases the GCHandle held in the slot and clears the slot, after which the managed object
    /// is no longer kept reachable through it.
    /// </summary>
    internal static unsafe void FreeDraftBackupTaskProviderEvents(global::NorveVia.UI.Clr.NativeSliderState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        // Free runs before the slot is zeroed. Once the slot holds 0, a later Get or Free on it
        // fails in the conversion with InvalidOperationException instead of reusing a released
        // handle value.
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Same conversion as AsStorageInfoPointer, typed as backup.DraftBackupTask. A null wrapper
    /// throws ArgumentException and a zero NativeValue yields a null pointer.
    /// </summary>
    internal static unsafe global::backup.DraftBackupTask* AsDraftBackupTaskPointer(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::backup.DraftBackupTask* localValue = default(global::backup.DraftBackupTask*);
        if (value != null)
        {
            localValue = (global::backup.DraftBackupTask*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Reads the IUIActionExecutor stored behind a NativeRuntimeHandle slot. This slot type has a
    /// full set: AllocUIActionExecutorHandle creates the handle, SetUIActionExecutor fills it, this
    /// method reads it and FreeUIActionExecutor releases it. Called between Alloc and Set, it
    /// returns null.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.UiExecutor.IUIActionExecutor GetUIActionExecutor(global::NativeRuntimeHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        // Target is read at call time, so a SetUIActionExecutor call made after an earlier read is
        // seen by the next read of the same slot.
        return (global::NorveVia.Platform.NativeInterop.Eka.UiExecutor.IUIActionExecutor)handle!.Target;
    }

    /// <summary>
    /// Replaces the object that the slot's existing handle refers to. The slot value itself is left
    /// unchanged, and l is returned so the call can be chained. The debugger steps over this method
    /// because of DebuggerStepThrough.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe global::NativeRuntimeHandle* SetUIActionExecutor(global::NativeRuntimeHandle* l, global::NorveVia.Platform.NativeInterop.Eka.UiExecutor.IUIActionExecutor t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        // GCHandle is a struct and handle is a local copy, but the Target setter writes to the
        // runtime's handle entry, so every later conversion of the same slot value sees t. Passing
        // null drops the handle's reference to the previous object.
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Frees the executor handle and writes 0 to the slot. A second call on the same slot throws
    /// InvalidOperationException from the conversion, because the slot then reads 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeUIActionExecutor(global::NativeRuntimeHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Creates a new handle with no target, stores its value in the slot and returns l for
    /// chaining. This must run before SetUIActionExecutor or GetUIActionExecutor can use the slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NativeRuntimeHandle* AllocUIActionExecutorHandle(global::NativeRuntimeHandle* l)
    {
        // GCHandle.Alloc(null) makes a Normal, unpinned handle. Once a target is set, the handle
        // keeps it reachable until Free, and the object may still move, since the slot holds only
        // the handle value. The old slot contents are overwritten without being freed, so the slot
        // should be empty or already released.
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Casts the wrapper's NativeValue to a wifi_protection.TaskSettings pointer under the same
    /// rule: a null wrapper throws ArgumentException before any cast happens.
    /// </summary>
    internal static unsafe global::wifi_protection.TaskSettings* AsWifiProtectionTaskSettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::wifi_protection.TaskSettings* localValue = default(global::wifi_protection.TaskSettings*);
        if (value != null)
        {
            localValue = (global::wifi_protection.TaskSettings*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Gives a typed view of anti_banner.LocalizedSubscriptionsSettings over the wrapper's native
    /// memory. Nothing is retained here, so the pointer is valid only as long as that memory is.
    /// </summary>
    internal static unsafe global::traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings* AsLocalizedSubscriptionsSettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings* localValue = default(global::traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings*);
        if (value != null)
        {
            localValue = (global::traffic_processing.product_features.anti_banner.LocalizedSubscriptionsSettings*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Returns the wrapper's NativeValue as a parental_control.GameSettings pointer. Only a null
    /// wrapper is rejected, with ArgumentException.
    /// </summary>
    internal static unsafe global::cf.parental_control.GameSettings* AsGameSettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::cf.parental_control.GameSettings* localValue = default(global::cf.parental_control.GameSettings*);
        if (value != null)
        {
            localValue = (global::cf.parental_control.GameSettings*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Same pattern for parental_control.Application: the wrapper's NativeValue is reinterpreted
    /// without a zero check, and a null wrapper throws.
    /// </summary>
    internal static unsafe global::cf.parental_control.Application* AsParentalControlApplication(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::cf.parental_control.Application* localValue = default(global::cf.parental_control.Application*);
        if (value != null)
        {
            localValue = (global::cf.parental_control.Application*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Reads the ILocalFilesCrawlerCallback from a NativeCrawlerCallbackHandle slot, the read step
    /// of the Alloc, Set, Get, Free set for this slot type. A slot holding 0 throws
    /// InvalidOperationException at the conversion.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerCallback GetLocalFilesCrawlerCallback(global::NativeCrawlerCallbackHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerCallback)handle!.Target;
    }

    /// <summary>
    /// Points the slot's handle at t without changing the slot value, so anything that copied the
    /// slot value earlier still resolves to t. Returns l.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe global::NativeCrawlerCallbackHandle* SetLocalFilesCrawlerCallback(global::NativeCrawlerCallbackHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler.ILocalFilesCrawlerCallback t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        // Setting Target on the local GCHandle copy is enough, because the setter updates the
        // runtime handle entry that the slot value names.
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Releases the crawler callback handle. The slot is cleared right after, so stale reads fail
    /// rather than resolving a released handle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeLocalFilesCrawlerCallback(global::NativeCrawlerCallbackHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Allocates an empty Normal handle for a NativeCrawlerCallbackHandle slot.
    /// GetLocalFilesCrawlerCallback returns null until SetLocalFilesCrawlerCallback assigns a
    /// target.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NativeCrawlerCallbackHandle* AllocLocalFilesCrawlerCallbackHandle(global::NativeCrawlerCallbackHandle* l)
    {
        // The handle's integer value is stored as a long in the first eight bytes of the slot, the
        // same eight bytes that the Get, Set and Free methods read back.
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Reads the IBackupTaskCallback behind a NativeBackupCallbackHandle slot. It returns null
    /// between AllocBackupTaskCallbackHandle and the first SetBackupTaskCallback, and throws
    /// InvalidCastException if the target is some other type.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback GetBackupTaskCallback(global::NativeBackupCallbackHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback)handle!.Target;
    }

    /// <summary>
    /// Assigns the backup task callback to the slot's existing handle and returns l. The handle
    /// must come from AllocBackupTaskCallbackHandle and must not have been freed yet.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe global::NativeBackupCallbackHandle* SetBackupTaskCallback(global::NativeBackupCallbackHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Backup.Facade.HdhmTask.IBackupTaskCallback t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Frees the backup callback handle, then zeroes the slot, so a repeated call throws
    /// InvalidOperationException instead of freeing twice.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeBackupTaskCallback(global::NativeBackupCallbackHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Starts the lifecycle of a NativeBackupCallbackHandle slot with a targetless handle. Each
    /// Alloc needs a matching FreeBackupTaskCallback, or the handle and any target set on it stay
    /// allocated.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NativeBackupCallbackHandle* AllocBackupTaskCallbackHandle(global::NativeBackupCallbackHandle* l)
    {
        // For example, if Alloc yields a handle whose IntPtr value is 672, the slot's first eight
        // bytes hold the long 672. GetBackupTaskCallback then rebuilds IntPtr 672 and converts it
        // back to the same handle.
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Reinterprets the wrapper as a oneshot_backup_task.BackupDescription pointer. A null wrapper
    /// throws ArgumentException.
    /// </summary>
    internal static unsafe global::backup.oneshot_backup_task.BackupDescription* AsOneshotBackupDescription(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::backup.oneshot_backup_task.BackupDescription* localValue = default(global::backup.oneshot_backup_task.BackupDescription*);
        if (value != null)
        {
            localValue = (global::backup.oneshot_backup_task.BackupDescription*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Gives a oneshot_backup_task.BackupTaskStatistics pointer over the wrapper's native memory,
    /// with the same null rule as the other As* conversions.
    /// </summary>
    internal static unsafe global::backup.oneshot_backup_task.BackupTaskStatistics* AsOneshotBackupTaskStatistics(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::backup.oneshot_backup_task.BackupTaskStatistics* localValue = default(global::backup.oneshot_backup_task.BackupTaskStatistics*);
        if (value != null)
        {
            localValue = (global::backup.oneshot_backup_task.BackupTaskStatistics*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Resolves the IDriveHealthMonitorEvents object from a NativeSplitterState slot by reading the
    /// handle from its first eight bytes. Pairs with FreeDriveHealthMonitorEvents on the same slot.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents GetDriveHealthMonitorEvents(global::NorveVia.UI.Clr.NativeSplitterState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor.IDriveHealthMonitorEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the drive health monitor handle and zeroes the slot; a Get on that slot afterward
    /// throws InvalidOperationException.
    /// </summary>
    internal static unsafe void FreeDriveHealthMonitorEvents(global::NorveVia.UI.Clr.NativeSplitterState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Returns a drive_health_monitor.DriveSmartInformation pointer taken from the wrapper's
    /// NativeValue. A null wrapper throws.
    /// </summary>
    internal static unsafe global::bl.drive_health_monitor.DriveSmartInformation* AsDriveSmartInformation(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::bl.drive_health_monitor.DriveSmartInformation* localValue = default(global::bl.drive_health_monitor.DriveSmartInformation*);
        if (value != null)
        {
            localValue = (global::bl.drive_health_monitor.DriveSmartInformation*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Same as AsDriveSmartInformation but typed as DriveCommonInformation; the two differ only in
    /// the pointer type.
    /// </summary>
    internal static unsafe global::bl.drive_health_monitor.DriveCommonInformation* AsDriveCommonInformation(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::bl.drive_health_monitor.DriveCommonInformation* localValue = default(global::bl.drive_health_monitor.DriveCommonInformation*);
        if (value != null)
        {
            localValue = (global::bl.drive_health_monitor.DriveCommonInformation*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Reads the INotificationsProviderEvents from a NativePaddingState slot. A null target returns
    /// null, and a target of another type throws InvalidCastException.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEvents GetNotificationsProviderEvents(global::NorveVia.UI.Clr.NativePaddingState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.INotificationsProviderEvents)handle!.Target;
    }

    /// <summary>
    /// Releases the notifications provider handle. Freeing happens before zeroing because the slot
    /// value is needed to reach the handle.
    /// </summary>
    internal static unsafe void FreeNotificationsProviderEvents(global::NorveVia.UI.Clr.NativePaddingState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Reinterprets the wrapper as a notification_center.Notification pointer. Nothing is retained,
    /// so the caller must keep the wrapper's native memory alive while using it.
    /// </summary>
    internal static unsafe global::bl.notification_center.Notification* AsNotification(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::bl.notification_center.Notification* localValue = default(global::bl.notification_center.Notification*);
        if (value != null)
        {
            localValue = (global::bl.notification_center.Notification*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Gives an AggregatedProtectionStatus pointer from the wrapper's NativeValue. A null wrapper
    /// throws ArgumentException.
    /// </summary>
    internal static unsafe global::bl.notification_center.AggregatedProtectionStatus* AsAggregatedProtectionStatus(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::bl.notification_center.AggregatedProtectionStatus* localValue = default(global::bl.notification_center.AggregatedProtectionStatus*);
        if (value != null)
        {
            localValue = (global::bl.notification_center.AggregatedProtectionStatus*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Returns the ISecureTouchHandler held by a NativeRollbackHandle slot. This is the read step
    /// of the Alloc, Set, Get, Free set for this slot type.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.ISecureTouchHandler GetSecureTouchHandler(global::NativeRollbackHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.ISecureTouchHandler)handle!.Target;
    }

    /// <summary>
    /// Retargets the slot's handle to t and returns l. If t is null, Get returns null until another
    /// Set.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe global::NativeRollbackHandle* SetSecureTouchHandler(global::NativeRollbackHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.ISecureTouchHandler t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Frees the secure touch handle and clears the slot. It should run once per
    /// AllocSecureTouchHandlerHandle call; a second run on the same slot throws at the conversion.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeSecureTouchHandler(global::NativeRollbackHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Allocates a targetless handle for a NativeRollbackHandle slot and writes its value there,
    /// overwriting the slot without freeing what it held.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NativeRollbackHandle* AllocSecureTouchHandlerHandle(global::NativeRollbackHandle* l)
    {
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Reads the ISsoRequestResult behind a NativeSettingsHandle slot. Target is read on every
    /// call, so the result reflects the latest SetSsoRequestResult.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.ISsoRequestResult GetSsoRequestResult(global::NativeSettingsHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Bl.ISsoRequestResult)handle!.Target;
    }

    /// <summary>
    /// Stores t as the target of the handle in a NativeSettingsHandle slot. The handle keeps t
    /// reachable until FreeSsoRequestResult runs.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe global::NativeSettingsHandle* SetSsoRequestResult(global::NativeSettingsHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Bl.ISsoRequestResult t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Releases the SSO result handle and zeroes the slot, so later conversions of it throw
    /// InvalidOperationException.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeSsoRequestResult(global::NativeSettingsHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Creates the handle for a NativeSettingsHandle slot. Set, Get and Free all expect this to
    /// have run first, since a zero slot fails their conversion.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NativeSettingsHandle* AllocSsoRequestResultHandle(global::NativeSettingsHandle* l)
    {
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Reads IInternetStateEvents from a ClrRecord14 slot. Only the first eight bytes of that
    /// struct are used, as the handle value.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.IInternetStateEvents GetInternetStateEvents(global::NorveVia.UI.Clr.ClrRecord14* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.IInternetStateEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the internet state handle held in a ClrRecord14 slot and writes 0 back.
    /// </summary>
    internal static unsafe void FreeInternetStateEvents(global::NorveVia.UI.Clr.ClrRecord14* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Reads INetworkStateEvents from a ClrRecord15 slot the same way GetInternetStateEvents does,
    /// with a different slot and target type.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.INetworkStateEvents GetNetworkStateEvents(global::NorveVia.UI.Clr.ClrRecord15* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.NetworkStateProvider.INetworkStateEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the network state handle and clears the ClrRecord15 slot; a second call throws
    /// InvalidOperationException.
    /// </summary>
    internal static unsafe void FreeNetworkStateEvents(global::NorveVia.UI.Clr.ClrRecord15* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Resolves IGuiRestartControlEvents from a ClrRecord46 slot. A zero slot throws
    /// InvalidOperationException.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IGuiRestartControlEvents GetGuiRestartControlEvents(global::NorveVia.UI.Clr.ClrRecord46* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IGuiRestartControlEvents)handle!.Target;
    }

    /// <summary>
    /// Releases the GUI restart control handle and zeroes its slot, so the object is no longer held
    /// through it.
    /// </summary>
    internal static unsafe void FreeGuiRestartControlEvents(global::NorveVia.UI.Clr.ClrRecord46* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Resolves IIpmUserPreferencesEvents from a ClrRecord52 slot through the handle value in its
    /// first eight bytes.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents GetIpmUserPreferencesEvents(global::NorveVia.UI.Clr.ClrRecord52* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmUserPreferencesEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the IPM user preferences handle and clears the ClrRecord52 slot.
    /// </summary>
    internal static unsafe void FreeIpmUserPreferencesEvents(global::NorveVia.UI.Clr.ClrRecord52* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Reinterprets the wrapper as an ipm.IpmUserPersistentSettings pointer. A null wrapper throws
    /// ArgumentException.
    /// </summary>
    internal static unsafe global::product_platform.ipm.IpmUserPersistentSettings* AsIpmUserPersistentSettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::product_platform.ipm.IpmUserPersistentSettings* localValue = default(global::product_platform.ipm.IpmUserPersistentSettings*);
        if (value != null)
        {
            localValue = (global::product_platform.ipm.IpmUserPersistentSettings*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Resolves IBasesGracePeriodEvents from a NativeGaugeState slot by casting the handle target,
    /// and returns null if none is set.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.IBasesGracePeriodEvents GetBasesGracePeriodEvents(global::NorveVia.UI.Clr.NativeGaugeState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Bl.IBasesGracePeriodEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the grace period handle. The slot is zeroed only after Free returns, so if Free
    /// throws, the slot keeps its old value.
    /// </summary>
    internal static unsafe void FreeBasesGracePeriodEvents(global::NorveVia.UI.Clr.NativeGaugeState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Returns a product_platform.TrafficAmount pointer over the wrapper's native memory; a null
    /// wrapper throws.
    /// </summary>
    internal static unsafe global::product_platform.TrafficAmount* AsTrafficAmount(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::product_platform.TrafficAmount* localValue = default(global::product_platform.TrafficAmount*);
        if (value != null)
        {
            localValue = (global::product_platform.TrafficAmount*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Returns a product_platform.TrafficStatistics pointer under the same null rule as
    /// AsTrafficAmount.
    /// </summary>
    internal static unsafe global::product_platform.TrafficStatistics* AsTrafficStatistics(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::product_platform.TrafficStatistics* localValue = default(global::product_platform.TrafficStatistics*);
        if (value != null)
        {
            localValue = (global::product_platform.TrafficStatistics*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Resolves IShowNewsNotificationsEvents from a ClrRecord41 slot. An unset target returns null.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents GetShowNewsNotificationsEvents(global::NorveVia.UI.Clr.ClrRecord41* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IShowNewsNotificationsEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the news notifications handle and zeroes the ClrRecord41 slot.
    /// </summary>
    internal static unsafe void FreeShowNewsNotificationsEvents(global::NorveVia.UI.Clr.ClrRecord41* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Resolves ITracerEvents from a ClrRecord57 slot. An unexpected target type throws
    /// InvalidCastException.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Tracer.ITracerEvents GetTracerEvents(global::NorveVia.UI.Clr.ClrRecord57* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Tracer.ITracerEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the tracer handle and clears the ClrRecord57 slot so later reads fail at the
    /// conversion.
    /// </summary>
    internal static unsafe void FreeTracerEvents(global::NorveVia.UI.Clr.ClrRecord57* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Resolves IErrorReportNotifications from a NativeOffsetState slot through its first eight
    /// bytes.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications GetErrorReportNotifications(global::NorveVia.UI.Clr.NativeOffsetState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportNotifications)handle!.Target;
    }

    /// <summary>
    /// Frees the error report handle and zeroes the NativeOffsetState slot.
    /// </summary>
    internal static unsafe void FreeErrorReportNotifications(global::NorveVia.UI.Clr.NativeOffsetState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Resolves IProductUpdateNotifications from a NativeExtentState slot.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateNotifications GetProductUpdateNotifications(global::NorveVia.UI.Clr.NativeExtentState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateNotifications)handle!.Target;
    }

    /// <summary>
    /// Frees the product update handle. Afterward the slot reads 0, and any Get on it throws
    /// InvalidOperationException.
    /// </summary>
    internal static unsafe void FreeProductUpdateNotifications(global::NorveVia.UI.Clr.NativeExtentState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Reinterprets the wrapper as a kis.ui.KlProductInstallationState pointer. A null wrapper
    /// throws ArgumentException, and a zero NativeValue gives a null pointer.
    /// </summary>
    internal static unsafe global::kis.ui.KlProductInstallationState* AsProductInstallationState(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::kis.ui.KlProductInstallationState* localValue = default(global::kis.ui.KlProductInstallationState*);
        if (value != null)
        {
            localValue = (global::kis.ui.KlProductInstallationState*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Resolves IKlProductInstallationStateEvents from a NativeTintState slot.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents GetProductInstallationStateEvents(global::NorveVia.UI.Clr.NativeTintState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstallationStateEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the installation state handle and zeroes the NativeTintState slot.
    /// </summary>
    internal static unsafe void FreeProductInstallationStateEvents(global::NorveVia.UI.Clr.NativeTintState* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Reads IReportingFilesCollectionObserver from a NativeSignatureHandle slot, the read step of
    /// the Alloc, Set, Get, Free set for this slot type. It returns null until a target has been
    /// set.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver GetReportingFilesCollectionObserver(global::NativeSignatureHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver)handle!.Target;
    }

    /// <summary>
    /// Points the NativeSignatureHandle slot's handle at the observer t and returns l. The slot
    /// must already hold a live handle from AllocReportingFilesCollectionObserverHandle.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe global::NativeSignatureHandle* SetReportingFilesCollectionObserver(global::NativeSignatureHandle* l, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.IReportingFilesCollectionObserver t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Frees the observer handle and zeroes the slot. The observer then stays alive only if
    /// something else references it.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeReportingFilesCollectionObserver(global::NativeSignatureHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Allocates the targetless handle for a NativeSignatureHandle slot and writes its value as a
    /// long into the slot's first eight bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NativeSignatureHandle* AllocReportingFilesCollectionObserverHandle(global::NativeSignatureHandle* l)
    {
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Reads ISendFilesCallback from a NativeSchedulerHandle slot. A slot value of 0 throws
    /// InvalidOperationException at the conversion.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback GetSendFilesCallback(global::NativeSchedulerHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback)handle!.Target;
    }

    /// <summary>
    /// Sets the send-files callback as the handle's target and returns l. Calling it again replaces
    /// the earlier callback for every later Get.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe global::NativeSchedulerHandle* SetSendFilesCallback(global::NativeSchedulerHandle* l, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ISendFilesCallback t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Frees the send-files callback handle, then writes 0 so the slot cannot be resolved again.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeSendFilesCallback(global::NativeSchedulerHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Creates the handle for a NativeSchedulerHandle slot. Until SetSendFilesCallback runs,
    /// GetSendFilesCallback returns null.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NativeSchedulerHandle* AllocSendFilesCallbackHandle(global::NativeSchedulerHandle* l)
    {
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Reads IExtendLicenseContentAsyncCallback from a NativeStatisticsHandle slot and casts the
    /// handle's current target.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.Ipm.IExtendLicenseContentAsyncCallback GetExtendLicenseContentAsyncCallback(global::NativeStatisticsHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.Ipm.IExtendLicenseContentAsyncCallback)handle!.Target;
    }

    /// <summary>
    /// Assigns the extend-license callback to the slot's existing handle and returns l, leaving the
    /// slot value unchanged.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe global::NativeStatisticsHandle* SetExtendLicenseContentAsyncCallback(global::NativeStatisticsHandle* l, global::NorveVia.Platform.NativeInterop.Eka.Ipm.IExtendLicenseContentAsyncCallback t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Frees the extend-license callback handle and zeroes the NativeStatisticsHandle slot; a
    /// repeat call throws InvalidOperationException.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeExtendLicenseContentAsyncCallback(global::NativeStatisticsHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Allocates a targetless handle for a NativeStatisticsHandle slot. Each call must be balanced
    /// by FreeExtendLicenseContentAsyncCallback to release it.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe global::NativeStatisticsHandle* AllocExtendLicenseContentAsyncCallbackHandle(global::NativeStatisticsHandle* l)
    {
        global::System.IntPtr handleValue = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)l = (long)handleValue;
        return l;
    }

    /// <summary>
    /// Resolves IProductFeatureProviderEvent from a ClrRecord47 slot. A target of another type
    /// throws InvalidCastException.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProviderEvent GetProductFeatureProviderEvent(global::NorveVia.UI.Clr.ClrRecord47* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProductFeatureProviderEvent)handle!.Target;
    }

    /// <summary>
    /// Frees the product feature handle and clears the ClrRecord47 slot.
    /// </summary>
    internal static unsafe void FreeProductFeatureProviderEvent(global::NorveVia.UI.Clr.ClrRecord47* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Reinterprets the wrapper as a product_platform.ProductFeatureStateAndReason pointer. A null
    /// wrapper throws ArgumentException.
    /// </summary>
    internal static unsafe global::product_platform.ProductFeatureStateAndReason* AsProductFeatureStateAndReason(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::product_platform.ProductFeatureStateAndReason* localValue = default(global::product_platform.ProductFeatureStateAndReason*);
        if (value != null)
        {
            localValue = (global::product_platform.ProductFeatureStateAndReason*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Resolves ISupportInfoCollectorEvents from a ClrRecord54 slot through the handle value in its
    /// first eight bytes.
    /// </summary>
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents GetSupportInfoCollectorEvents(global::NorveVia.UI.Clr.ClrRecord54* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollectorEvents)handle!.Target;
    }

    /// <summary>
    /// Frees the support info collector handle and zeroes the ClrRecord54 slot.
    /// </summary>
    internal static unsafe void FreeSupportInfoCollectorEvents(global::NorveVia.UI.Clr.ClrRecord54* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }

    /// <summary>
    /// Reinterprets the wrapper as a support_tools.StartupInfo pointer; the pointer lives only as
    /// long as the wrapper's native memory.
    /// </summary>
    internal static unsafe global::product_platform.support_tools.StartupInfo* AsSupportToolsStartupInfo(global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
    {
        global::product_platform.support_tools.StartupInfo* localValue = default(global::product_platform.support_tools.StartupInfo*);
        if (value != null)
        {
            localValue = (global::product_platform.support_tools.StartupInfo*)value!.NativeValue;
        }
        else
        {
            throw new global::System.ArgumentException("failed: value != nullptr");
        }
        return localValue;
    }

    /// <summary>
    /// Reads IContentAsyncCallback from a NativeStartupHandle slot. It returns null if the handle
    /// has no target, and throws InvalidOperationException if the slot holds 0.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentAsyncCallback GetContentAsyncCallback(global::NativeStartupHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        return (global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentAsyncCallback)handle!.Target;
    }

    /// <summary>
    /// Sets the content callback as the target of the handle in a NativeStartupHandle slot and
    /// returns l. The handle keeps the callback reachable until FreeContentAsyncCallback.
    /// </summary>
    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe global::NativeStartupHandle* SetContentAsyncCallback(global::NativeStartupHandle* l, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentAsyncCallback t)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Target = t;
        return l;
    }

    /// <summary>
    /// Frees the content callback handle and zeroes the slot, so a later Get, Set or Free on it
    /// throws InvalidOperationException at the conversion.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void FreeContentAsyncCallback(global::NativeStartupHandle* l)
    {
        global::System.IntPtr handleValue = new global::System.IntPtr(*(long*)l);
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)handleValue;
        handle.Free();
        *(long*)l = (long)0;
    }
}
