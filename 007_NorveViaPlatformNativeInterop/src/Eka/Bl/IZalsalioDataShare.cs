/*
 * Reads password and document storage statistics overall or for one user given by a sid string,
 * reads a browser extension install status, and asks whether a promo is needed for a user.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;
using StorageStatistics = NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics;
using ExtensionsStorage = NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.ExtensionsStorage;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1592387786)]
    public interface IZalsalioDataShare : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Aggregate getters return a ResultCode, while the per-user variants return a one-byte
        /// boolean; both fill the ref struct.
        /// </summary>
        ResultCode GetPasswordsStatistics(ref StorageStatistics.PasswordStatistics data);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPasswordsStatisticsForUser(string sid, ref StorageStatistics.PasswordStatistics data);
        ResultCode GetDocumentsStatistics(ref StorageStatistics.DocumentStatistics data);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDocumentsStatisticsForUser(string sid, ref StorageStatistics.DocumentStatistics data);
        ResultCode GetZalsalioBrowserExtensionInstallStatus(string sid, ref ExtensionsStorage.ZalsalioBrowserExtensionInstallStatus status);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsZalsalioNeedPromo(string sid);
    }
}
