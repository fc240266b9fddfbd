/*
 * Declares the product-update contracts. IProductUpdateFacade gathers queries and commands; most
 * answer with a one-byte bool, and several hand values back through ref or out parameters. Two
 * smaller interfaces carry error reports: IErrorReportNotifications announces a created report
 * with its ReportType and a folder path, and IErrorReportDlgCallback takes the dialog's Send or
 * Cancel answer. The enums fix the uint values these calls exchange for user actions, removed
 * features, report types, setup run purposes and wizard modes.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// The dialog's two answers, each taking no arguments and returning a one-byte bool.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 961341160u)]
    public interface IErrorReportDlgCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Send();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Cancel();
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 304531216u)]
    public interface IErrorReportNotifications : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// One notification carries both the ReportType and the folder path string.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean OnErrorReportCreated(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ReportType reportType, global::System.String filesFodlerPath);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3661893718u)]
    public interface IProductUpdateFacade : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// action is one of the three ProductUpdateUserAction values, of which
        /// ProblemListUpdateButton is 0.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean UserAction(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.ProductUpdateUserAction action);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean GetSetupExeParams(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.SetupRunPurpose purpose, ref global::System.String path, ref global::System.String @params);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean IsNewVersionAvailable();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean SetSetupProcessPid(global::System.Int32 pid);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean AcceptKsn();

        /// <summary>
        /// errorCategory and timeUtc come back by ref beside the bool, so both must be initialized
        /// before the call, for example to 0 and default(DateTime).
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean GetLastUpdateResult(ref global::System.UInt32 errorCategory, ref global::System.DateTime timeUtc);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ShouldNotifyPrevVersionUninstallFailed();

        /// <summary>
        /// The call yields two values: the returned bool and the Int32 migrationAllowed, which is
        /// written by ref.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean CanStartMigration(ref global::System.Int32 migrationAllowed);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean DisableNewVersionDialog();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ShouldShowSuccessfullyUpgraded();

        /// <summary>
        /// Returns a TfuWizardMode instead of the bool that ShouldShowSuccessfullyUpgraded returns;
        /// None is 0.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.TfuWizardMode ShouldShowSuccessfullyUpgraded2();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ResetShouldShowSuccessfullyUpgraded();

        global::System.Collections.Generic.IList<global::System.String> GetAgreementIdsToShowAfterSuccessfullUpgrade();

        /// <summary>
        /// Promos travel as a UInt32 here and in AcceptPromos.
        /// </summary>
        global::System.UInt32 ShouldShowPromos();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean AcceptPromos(global::System.UInt32 promos);

        /// <summary>
        /// Each element is a RemovedFeature, of which two values are named below.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.RemovedFeature> GetRemovedFeatures();

        global::System.Collections.Generic.IList<global::System.String> GetTfuAgreementsForRead();

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ShouldShowAgreementsChanged();

        global::System.String GetOldProductType();

        /// <summary>
        /// The only method here that returns a ResultCode, typed as Bl.ResultCode, with the version
        /// in an out string.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.ResultCode GetOldProductVersion(out global::System.String productVersion);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean ShouldAutoOpenMainWindow();
    }
    public enum ProductUpdateUserAction : uint
    {
        ProblemListUpdateButton = 0u,
        NewVersionScreenUpdateButton = 1u,
        RemindMeLater = 2u,
    }

    /// <summary>
    /// BackupFtp is 0 and the default.
    /// </summary>
    public enum RemovedFeature : uint
    {
        BackupFtp = 0u,
        ImAntivirus = 1u,
    }

    /// <summary>
    /// UpdateFailed is 0 and the default.
    /// </summary>
    public enum ReportType : uint
    {
        UpdateFailed = 0u,
        CleanupFailed = 1u,
    }

    /// <summary>
    /// ShowNotification is 0 and the default.
    /// </summary>
    public enum SetupRunPurpose : uint
    {
        ShowNotification = 0u,
        ShowProgressPage = 1u,
        OemUpdate = 2u,
    }

    /// <summary>
    /// None is 0 and the default.
    /// </summary>
    public enum TfuWizardMode : uint
    {
        None = 0u,
        Popup = 1u,
        Chat = 2u,
    }
}
