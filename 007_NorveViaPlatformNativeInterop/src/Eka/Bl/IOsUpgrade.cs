using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Interface containing methods that can be called for OS upgrade actions.
    /// </summary>
    [Interface(Id = 1015367928)]
    public interface IOsUpgrade : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Shows whether the current product needs adaptation (installed is not last version) or not.
        /// </summary>
        /// <returns> True if needs adaptation, otherwise false. </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldRunAdaptation();

        /// <summary>
        /// Obtains command to install last version of product.
        /// </summary>
        /// <param name="execPath">Path to file to be launched.</param>
        /// <param name="parameters">Additional parameters.</param>
        /// <param name="isAdminRequired">Shows whether this action requires administrator privileges.</param>
        /// <returns>True if command was obtained and all the reading params are correct, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetReinstallProductCommand(ref string execPath, ref string parameters, ref bool isAdminRequired);

        /// <summary>
        /// Shows whether special notification about product support is needed.
        /// </summary>
        /// <returns>True if notification required, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldShowLimitedSupportNotification();

        /// <summary>
        /// Sets flag about showing support notification.
        /// </summary>
        /// <returns>True on success, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool LimitedSupportNotificationWasShown();

        /// <summary>
        /// Shows the fact of requiring product authors to offer user to reboot system.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldRebootSystem();
    }
}
