/*
 * Static callbacks that native event stubs use to reach managed handler objects. Each stub carries
 * an _internalObjectCookieHolder. The void methods take a managed interface object and store it as
 * the Target of the GCHandle whose value sits in that holder. The int methods pass the holder's
 * address to a matching *_GetByObjectOfThis lookup and convert native arguments with *FromNative
 * or *List helpers. They then call the handler and turn its bool into a status code: 0 for true, 1
 * for false or no handler, -2147483534 after an exception goes to NativeInteropExceptionPolicy.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections;
internal partial class Module1
{
    /// <summary>
    /// Forwards a "starting removable drive encryption" event to the managed handler. The native
    /// caller gets 0 if the handler agrees, 1 if it declines or no handler is found, and
    /// -2147483534 if the handler or the drive-info conversion throws.
    /// </summary>
    internal static unsafe int pye(
        NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.RemovableDriveEncryptionEventsStub* pThis,
        product.encryption_common.RemovableEncryptionType encryptionType,
        product.encryption_common.RemovableDriveInfo* removableDriveInfo)
    {
        // The handler is found by the address of the stub's cookie holder, not by the stub
        // pointer. A missing handler returns 1, the same value as a handler that returned false,
        // so the native side cannot tell the two apart.
        var anyObj = RemovableDriveEncryptionEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // The cast from the native enum to the managed enum only reinterprets the number and
            // does not validate it, so an undefined native value reaches the handler unchanged.
            // RemovableDriveInfoFromNative runs inside the try, so a failed conversion ends in the
            // failure code, not in an exception crossing into native code.
            var res = anyObj.OnStartingRemovableDriveEncryption((NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.RemovableEncryptionType)encryptionType, RemovableDriveInfoFromNative(removableDriveInfo));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        // Reached only when the catch block ran and ProcessExceptionInEventHandler returned
        // normally; success and decline both return from inside the try.
        return -2147483534;
    }

    /// <summary>
    /// Decryption counterpart of pye, with the same lookup, conversions and return codes; only the
    /// handler method differs.
    /// </summary>
    internal static unsafe int pyf(
        NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.RemovableDriveEncryptionEventsStub* pThis,
        product.encryption_common.RemovableEncryptionType encryptionType,
        product.encryption_common.RemovableDriveInfo* removableDriveInfo)
    {
        var anyObj = RemovableDriveEncryptionEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // The encryption type is cast the same unchecked way as in pye, and the drive info is
            // converted inside the try.
            var res = anyObj.OnStartingRemovableDriveDecryption((NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.RemovableEncryptionType)encryptionType, RemovableDriveInfoFromNative(removableDriveInfo));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds a managed crypto-archive handler to its native stub by replacing the target of the
    /// GCHandle stored in the stub. The handle must already exist; this method does not allocate or
    /// free it.
    /// </summary>
    internal static unsafe void pyi(
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.CryptoArchiveEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.ICryptoArchiveEvents @object)
    {
        // Only the first 32 bits of the cookie holder are read and sign-extended into an IntPtr,
        // and that value is taken as the GCHandle. GCHandle.FromIntPtr throws
        // InvalidOperationException for a zero value, so the holder must hold an allocated handle
        // before this runs.
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        // Assigning Target swaps the referenced object while keeping the same handle. Passing null
        // here clears the binding, and later lookups through the same holder can then come back
        // empty.
        handle.Target = @object;
    }

    /// <summary>
    /// Asks the managed handler to show the "create crypto archive" window for a native list of
    /// files. The files and password rules are converted to managed form, and the bool answer is
    /// turned into a status code.
    /// </summary>
    internal static unsafe int pyj(
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray.CryptoArchiveEventsStub* pThis,
        eka.types.gf* filesToArchive,
        product.encryption_common.PasswordComplexitySettings* passwordComplexity)
    {
        var anyObj = CryptoArchiveEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        // The file list is converted before the try, so an exception thrown by StringList is not
        // caught here and reaches the native caller. Password-complexity conversion happens inside
        // the call expression and is therefore covered by the catch.
        IList<string> filesList = StringList(filesToArchive);
        try
        {
            var res = anyObj.OnShowCreateCryptoArchiveWindow(
                filesList,
                PasswordComplexitySettingsFromNative(passwordComplexity));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed portable-mode request handler through the stub's GCHandle, using the same
    /// 32-bit cookie read and Target replacement as pyi.
    /// </summary>
    internal static unsafe void pym(
        NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeRequestsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.FileEncryption.IPortableModeRequests @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards a request for the initial portable-mode password on a removable drive. Both the
    /// drive info and the complexity settings are converted inside the try, so failures in either
    /// become -2147483534.
    /// </summary>
    internal static unsafe int pyn(
        NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeRequestsStub* pThis,
        product.encryption_common.RemovableDriveInfo* driveInfo,
        product.encryption_common.PasswordComplexitySettings* passwordComplexitySettings)
    {
        var anyObj = PortableModeRequests_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // The handler gets fresh managed copies of the drive and complexity data; nothing is
            // written back to the native structures afterwards.
            var res = anyObj.OnPortableModeRequestInitialPassword(RemovableDriveInfoFromNative(driveInfo), PasswordComplexitySettingsFromNative(passwordComplexitySettings));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Forwards a portable-mode password-change request for a drive together with its change
    /// settings. It returns 0/1/-2147483534 the same way as pyn.
    /// </summary>
    internal static unsafe int pyo(
        NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeRequestsStub* pThis,
        product.encryption_common.RemovableDriveInfo* driveInfo,
        product.encryption_common.PasswordChangeSettings* passwordChangeSettings)
    {
        var anyObj = PortableModeRequests_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // PasswordChangeSettingsFromNative is used here in place of the complexity converter.
            // Both converters run before the handler is invoked, so an exception from either skips
            // the handler call.
            var res = anyObj.OnPortableModeRequestChangePassword(RemovableDriveInfoFromNative(driveInfo), PasswordChangeSettingsFromNative(passwordChangeSettings));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Forwards a request to unlock a drive in portable mode with the given access mode.
    /// </summary>
    internal static unsafe int pyp(
        NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeRequestsStub* pThis,
        product.encryption_common.RemovableDriveInfo* driveInfo,
        product.encryption_common.AccessMode accessMode)
    {
        var anyObj = PortableModeRequests_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // The access mode is an unchecked numeric cast between the native and managed enums,
            // like the encryption type in pye.
            var res = anyObj.OnPortableModeRequestUnlock(RemovableDriveInfoFromNative(driveInfo), (NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.AccessMode)accessMode);
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Forwards revocation of a portable-mode unlock. The drive is identified only by its
    /// instance-id string, and no drive-info structure is passed.
    /// </summary>
    internal static unsafe int pyq(
        NorveVia.Platform.NativeInterop.Eka.FileEncryption.PortableModeRequestsStub* pThis,
        eka.types.ei* driveInstanceId)
    {
        var anyObj = PortableModeRequests_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // StringFromNative converts the instance id inside the try, so a conversion failure is
            // handled by the exception policy.
            var res = anyObj.OnPortableModeRequestUnlockRevoke(StringFromNative(driveInstanceId));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed full-disk-encryption password-request handler to its stub's GCHandle. It
    /// uses the same cookie read as the other binders.
    /// </summary>
    internal static unsafe void pyt(
        NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.FdePasswordRequestEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.IFdePasswordRequestEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards a "password change required" event carrying a native list of users and the password
    /// complexity rules.
    /// </summary>
    internal static unsafe int pyu(
        NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade.FdePasswordRequestEventsStub* pThis,
        eka.types.avq* users,
        product.encryption_common.PasswordComplexitySettings* passwordComplexity)
    {
        var anyObj = FdePasswordRequestEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        // The user list is built before the try, so an exception from UserInfoList escapes to the
        // native caller instead of producing -2147483534. If the handler is missing, the method
        // returns 1 first and the list is never built.
        IList<NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon.UserInfo> usersList = UserInfoList(users);
        try
        {
            var res = anyObj.OnPasswordChangeRequired(usersList, PasswordComplexitySettingsFromNative(passwordComplexity));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed profile-statistics handler to its stub's GCHandle.
    /// </summary>
    internal static unsafe void pyx(
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProfileStatisticsMonitorEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProfileStatisticsMonitorEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards changed statistics for a named profile. The statistics arrive as a generic native
    /// structure and are converted in full before dispatch.
    /// </summary>
    internal static unsafe int pyy(
        NorveVia.Platform.NativeInterop.Eka.Product.Facade.ProfileStatisticsMonitorEventsStub* pThis,
        eka.types.fb* profileName,
        eka.ck* statistics)
    {
        var anyObj = ProfileStatisticsMonitorEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        // The deep conversion runs before the try, so failures while copying the statistics are
        // not caught here. The profile name, by contrast, is converted inside the call and is
        // covered by the catch.
        NorveVia.Platform.NativeInterop.Details.EkaStruct statisticsStructHolder = EkaStructFromNativeDeep(statistics);
        try
        {
            // The handler receives a managed EkaStruct holder; any changes it makes are not copied
            // back to the native statistics.
            var res = anyObj.OnStatisticsChanged(StringFromNative(profileName), statisticsStructHolder);
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed license-state handler to its stub's GCHandle.
    /// </summary>
    internal static unsafe void pzb(
        NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicenseStateEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ILicenseStateEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards a license-check result to the managed handler after CheckLicensesResultFromNative
    /// converts it inside the try.
    /// </summary>
    internal static unsafe int pzc(
        NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicenseStateEventsStub* pThis,
        kes_platform.licensing.CheckLicensesResult* checkLicensesResult)
    {
        var anyObj = LicenseStateEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            var res = anyObj.OnChange(CheckLicensesResultFromNative(checkLicensesResult));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Lets a managed SettingsModifier edit a native settings structure in place. The settings are
    /// deep-copied to managed form, passed to UpdateSettings, then deep-copied back to the same
    /// native pointer.
    /// </summary>
    internal static unsafe int pzf(
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.SettingsModifierStub* pThis,
        eka.fh* settings)
    {
        var anyObj = SettingsModifier_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        // The managed copy is made before the try, so a failure here escapes uncaught and the
        // native settings stay as they were.
        NorveVia.Platform.NativeInterop.Details.EkaStruct settingsStructHolder = EkaStructFromNativeDeep(settings);
        try
        {
            // UpdateSettings may change settingsStructHolder; its bool result only picks the
            // status code and does not decide whether the changes are kept.
            bool res = anyObj.UpdateSettings(settingsStructHolder);
            // The write-back runs after every normal return of UpdateSettings, whether it returned
            // true or false, so native settings show the handler's edits even when it declines. If
            // UpdateSettings throws, this line is skipped and the native settings keep their
            // original contents. If the write-back itself throws, the exception is caught and the
            // result is -2147483534.
            EkaStructToNativeDeep(settingsStructHolder, settings);
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed on-demand task state handler to its stub's GCHandle.
    /// </summary>
    internal static unsafe void pzi(
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskStateEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskStateEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Binds the managed on-demand task config handler to its stub's GCHandle; pzn dispatches to
    /// the object bound here through the same cookie holder.
    /// </summary>
    internal static unsafe void pzm(
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IOnDemandTaskConfigEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards changed settings of an on-demand task, identified by its task descriptor, along
    /// with the new config and the raw id bytes of the principal that started the change.
    /// </summary>
    internal static unsafe int pzn(
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.OnDemandTaskConfigEventsStub* pThis,
        app_core.task_manager.TaskDescriptor* taskDescriptor,
        app_core.facade.OnDemandTaskConfig* config,
        eka.types.ej* initiatorPrincipalId)
    {
        var anyObj = OnDemandTaskConfigEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        // The principal id is copied into a managed byte list before the try, so a ByteList
        // failure is not caught here. The descriptor and config are converted inside the handler
        // call.
        IList<byte> initiatorPrincipalIdList = ByteList(initiatorPrincipalId);
        try
        {
            // This OnTaskSettingsChanged takes a TaskDescriptor; the monitoring-task version in
            // pzr identifies the task by a name string instead.
            var res = anyObj.OnTaskSettingsChanged(TaskDescriptorFromNative(taskDescriptor), OnDemandTaskConfigFromNative(config), initiatorPrincipalIdList);
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed monitoring task config handler to its stub's GCHandle.
    /// </summary>
    internal static unsafe void pzq(
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfigEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskConfigEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards changed settings of a monitoring task, named by a string, together with the new
    /// config and the initiator's principal-id bytes.
    /// </summary>
    internal static unsafe int pzr(
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskConfigEventsStub* pThis,
        eka.types.ei* taskName,
        app_core.facade.MonitoringTaskConfig* config,
        eka.types.ej* initiatorPrincipalId)
    {
        var anyObj = MonitoringTaskConfigEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        // As in pzn, the byte list is built outside the try, while the task name and config are
        // converted inside it.
        IList<byte> initiatorPrincipalIdList = ByteList(initiatorPrincipalId);
        try
        {
            var res = anyObj.OnTaskSettingsChanged(StringFromNative(taskName), MonitoringTaskConfigFromNative(config), initiatorPrincipalIdList);
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed monitoring task state handler to its stub's GCHandle.
    /// </summary>
    internal static unsafe void pzu(
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskStateEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskStateEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Reports that a file send has completed. The native error value is passed by value, not by
    /// pointer, and converted with SendErrorFromNative inside the try.
    /// </summary>
    internal static unsafe int pzy(
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendFilesCallbackStub* pThis,
        eka.aqd sendError)
    {
        var anyObj = SendFilesCallback_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            var res = anyObj.OnSendCompleted(SendErrorFromNative(sendError));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Reports send progress to the managed handler.
    /// </summary>
    internal static unsafe int pzz(
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendFilesCallbackStub* pThis,
        uint totalPercent)
    {
        var anyObj = SendFilesCallback_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // totalPercent is passed on unchanged; no range check or clamping is done here.
            var res = anyObj.OnSendProgress(totalPercent);
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Reports a change in send state, converted from the native value by SendFilesStateFromNative
    /// inside the try.
    /// </summary>
    internal static unsafe int qaa(
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.SendFilesCallbackStub* pThis,
        eka.aqe state)
    {
        var anyObj = SendFilesCallback_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            var res = anyObj.OnSendStateChanged(SendFilesStateFromNative(state));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Reports that reporting files of a given type were collected. The native file list is turned
    /// into managed ReportFile objects for the handler.
    /// </summary>
    internal static unsafe int qad(
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportingFilesCollectionObserverStub* pThis,
        eka.ahq reportType,
        eka.types.avs* fileList)
    {
        var anyObj = ReportingFilesCollectionObserver_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        // ReportFileList runs before the try, so its exceptions reach the native caller. The
        // report type is converted inside the call and is covered by the catch.
        IList<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting.ReportFile> fileListList = ReportFileList(fileList);
        try
        {
            var res = anyObj.OnReportingFilesCollected(ReportTypeFromNative(reportType), fileListList);
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed reports-writer handler to its stub's GCHandle; qah, qai and qaj dispatch
    /// to the object bound here.
    /// </summary>
    internal static unsafe void qag(
        NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ReportsWriterEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.IReportsWriterEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards "reports updated" with no arguments besides the stub; only the lookup and the
    /// handler's bool decide the result.
    /// </summary>
    internal static unsafe int qah(
        NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ReportsWriterEventsStub* pThis)
    {
        var anyObj = ReportsWriterEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            var res = anyObj.OnReportsUpdated();
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Forwards "statistics updated" with no payload, using the same lookup and status codes as
    /// qah.
    /// </summary>
    internal static unsafe int qai(
        NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ReportsWriterEventsStub* pThis)
    {
        var anyObj = ReportsWriterEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            var res = anyObj.OnStatisticsUpdated();
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Forwards "reports cleared" with no payload, using the same lookup and status codes as qah.
    /// </summary>
    internal static unsafe int qaj(
        NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.ReportsWriterEventsStub* pThis)
    {
        var anyObj = ReportsWriterEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            var res = anyObj.OnReportsCleared();
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed license-agreement acceptance handler to its stub's GCHandle.
    /// </summary>
    internal static unsafe void qap(
        NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFactChangedEventStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAcceptanceFactChangedEvent @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards a changed acceptance fact, converted by AcceptanceFactFromNative inside the try.
    /// </summary>
    internal static unsafe int qaq(
        NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFactChangedEventStub* pThis,
        licensing.agreements.AcceptanceFact* changedFact)
    {
        var anyObj = AcceptanceFactChangedEvent_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            var res = anyObj.OnAcceptanceFactChanged(AcceptanceFactFromNative(changedFact));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }

    /// <summary>
    /// Binds the managed license-manager handler to its stub's GCHandle.
    /// </summary>
    internal static unsafe void qat(
        NorveVia.Platform.NativeInterop.Eka.Bl.LicenseManagerEventsStub* pThis,
        NorveVia.Platform.NativeInterop.Eka.Bl.ILicenseManagerEvents @object)
    {
        IntPtr dummyHandle = (IntPtr)(int)*(int*)&(pThis->_internalObjectCookieHolder);
        System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(dummyHandle);
        handle.Target = @object;
    }

    /// <summary>
    /// Forwards a change of the active license state together with the license check data to the
    /// managed handler.
    /// </summary>
    internal static unsafe int qau(
        NorveVia.Platform.NativeInterop.Eka.Bl.LicenseManagerEventsStub* pThis,
        eka.aqk* state,
        bl.LicenseCheckData* data)
    {
        var anyObj = LicenseManagerEvents_GetByObjectOfThis(&(pThis->_internalObjectCookieHolder));
        if (anyObj == null)
            return 1;
        try
        {
            // The state pointer is dereferenced here and the value is passed to
            // LicenseStateFromNative, while data is passed as a pointer to
            // LicenseCheckDataFromNative. Both run inside the try, before the handler is called.
            var res = anyObj.OnActiveLicenseStateChanged(LicenseStateFromNative(*state), LicenseCheckDataFromNative(data));
            return res ? 0 : 1;
        }
        catch (Exception ex)
        {
            NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
        }
        return -2147483534;
    }
}
