/*
 * Reads the current license as a CheckInfo and compares a given activation code against that
 * license.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface for getting information about current license
    [Interface(Id = 3007550617)]
    public interface ILicenseInfoProvider : IUnknownInterface, System.IDisposable
    {
        CheckInfo GetLicenseInfo();
        /// <summary>
        /// The result is marshalled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSameLicense(string activationCode);
    }
}
