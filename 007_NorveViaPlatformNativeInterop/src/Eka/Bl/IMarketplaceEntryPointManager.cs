/*
 * Gets and sets popup-shown and popup-suppressed flags; getters write the flag into a ref bool and
 * return only call success.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 4094228214)]
    public interface IMarketplaceEntryPointManager : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPopupShown(ref bool popupShown);

        /// <summary>
        /// Setters take no value, so they can only raise the flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetPopupShown();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPopupSuppressed(ref bool popupSuppressed);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetPopupSuppressed();
    }
}
