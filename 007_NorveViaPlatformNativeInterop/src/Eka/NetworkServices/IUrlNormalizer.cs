/*
 * Normalizes a URL or a URL mask under a NormalizeMode, writing the result into a ref string.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
{
    #region //Interface Declaration
    [Interface(Id = 2031522363u)]
    public interface IUrlNormalizer : IDisposable, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        #region //Method Declarations
        #region "NormalizeUrl" Method
        /// <summary>
        /// Success is a one-byte bool; normalizedUrl is ref, so the caller must assign it, if only
        /// to null, before calling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool NormalizeUrl(string url, NormalizeMode mode, ref string normalizedUrl);
        #endregion

        #region "NormalizeUrlMask" Method
        /// <summary>
        /// The mask form reports through a ResultCode instead of a bool and takes an extra
        /// charsToPreserve string.
        /// </summary>
        ResultCode NormalizeUrlMask(string mask, string charsToPreserve, NormalizeMode mode, ref string normalizedMask);
        #endregion
        #endregion
    }
    #endregion

}
