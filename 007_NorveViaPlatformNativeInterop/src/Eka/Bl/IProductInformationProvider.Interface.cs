/*
 * Each getter writes its text into a ref string and returns a one-byte boolean for success.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Provides information about product type, name and version
    /// </summary>
    [Interface(Id = 3193453276)]
    public interface IProductInformationProvider : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetProductType(ref string productType);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetProductName(ref string productName);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetProductVersion(ref string version);
        /// <summary>
        /// With no ref parameter, this boolean is the answer itself, not a success flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsUnifiedApplication();
    }
}
