/*
 * Declares the product-update interop surface: a facade the UI queries and drives, a notifications
 * callback, a pair of error-report interfaces, the enums they exchange, and three 24-byte native
 * stubs. Facade calls mostly return a one-byte bool, and several hand their results back through
 * ref or out parameters instead of the return value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    [Details.Interface(Id = 0xDA441056u)]
    public interface IProductUpdateFacade : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                            System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool UserAction(ProductUpdateUserAction action);

        /// <summary>
        /// Both strings are ref, so the callee can overwrite the caller's values; the @ lets the
        /// keyword params serve as a parameter name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSetupExeParams(SetupRunPurpose purpose, ref String path, ref String @params);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsNewVersionAvailable();

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetSetupProcessPid(Int64 pid);

        [return: MarshalAs(UnmanagedType.U1)]
        bool AcceptKsn();

        /// <summary>
        /// The error category and the UTC time come back through the ref arguments, separate from
        /// the bool result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLastUpdateResult(ref uint errorCategory, ref DateTime timeUtc);
    
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldNotifyPrevVersionUninstallFailed();
        
        /// <summary>
        /// Whether migration is allowed comes back as an int through the ref argument, separate
        /// from the bool result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CanStartMigration(ref int migrationAllowed);

        [return: MarshalAs(UnmanagedType.U1)] 
        bool DisableNewVersionDialog();
        
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldShowSuccessfullyUpgraded();

        /// <summary>
        /// Unlike the bool variant above, this returns a TfuWizardMode, in which None is 0.
        /// </summary>
        TfuWizardMode ShouldShowSuccessfullyUpgraded2();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ResetShouldShowSuccessfullyUpgraded();

        IList<String> GetAgreementIdsToShowAfterSuccessfullUpgrade();

        /// <summary>
        /// Promos travel as a plain uint here and in AcceptPromos, not as an enum type.
        /// </summary>
        uint ShouldShowPromos();

        [return: MarshalAs(UnmanagedType.U1)]
        bool AcceptPromos(uint promos);

        IList<RemovedFeature> GetRemovedFeatures();

        IList<String> GetTfuAgreementsForRead();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldShowAgreementsChanged();

        String GetOldProductType();

        /// <summary>
        /// The version string arrives through the out argument, and a ResultCode is the return
        /// value.
        /// </summary>
        ResultCode GetOldProductVersion(out String productVersion);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldAutoOpenMainWindow();
    }
    public enum TfuWizardMode : uint
    {
        None,
        Popup,
        Chat,
    }
    /// <summary>
    /// Values are implicit from 0, so InstallClick is 3.
    /// </summary>
    public enum ProductUpdateUserAction : uint
    {
        ProblemListUpdateButton,
        NewVersionScreenUpdateButton,
        RemindMeLater,
        // The interactive update names it, and no value is given anywhere (next free value).
        InstallClick
    }
    /// <summary>
    /// Implicit values from 0: Install is 3.
    /// </summary>
    public enum SetupRunPurpose : uint
    {
        ShowNotification,
        ShowProgressPage,
        OemUpdate,
        // The interactive update names it, and no value is given anywhere (next free value).
        Install
    }
    public enum RemovedFeature : uint
    {
        BackupFtp, 
        ImAntivirus,
    };
    public enum ProductUpdatePromoFlags : uint
    {
        NoPromo = 0,
        InstallZalsalio = 0x00000001u,
    }
    [Details.Interface(Id = 0x71B19362u)]
    public interface IProductUpdateNotifications : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// The argument's type is the Notification enum declared in this namespace.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnNotification(Notification notificationId);
    }
    public enum Notification : uint
    {
        NewVersionAvailableForInstall,
        NewVersionAvailableForSilentUpdate,
    }
    public enum ReportType : uint
    {
        UpdateFailed  = 0x00,
        CleanupFailed = 0x01
    }

    /// <summary>
    /// Each stub here reserves 24 bytes in sequential layout, and its single long field gives it
    /// 8-byte alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ProductUpdateNotificationsStub
    {
        private long alignmentMember;
    }

    [Details.Interface(Id = 0x394CE6E8u)]
    public interface IErrorReportDlgCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Send();

        [return: MarshalAs(UnmanagedType.U1)]
        bool Cancel();
    }

    [Details.Interface(Id = 0x1226C710u)]
    public interface IErrorReportNotifications : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Receives the kind of report and a folder path string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnErrorReportCreated(ReportType reportType, String filesFodlerPath);
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ErrorReportNotificationsStub
    {
        private long alignmentMember;
    }
}
