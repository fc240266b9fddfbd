using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Cryptui.Structs;

namespace NorveVia.UI.Framework.NativeMethods.Api.Cryptui;

/// <summary>
/// Functions of cryptui.dll.
/// </summary>
public static class CryptuiDll
{
    private const string DllName = "cryptui.dll";

    /// <summary>
    /// Shows the certificate dialog. Returns true when it could not be shown (the last Win32 error
    /// then tells why), false when it was shown.
    /// </summary>
    public static bool CryptUIDlgViewCertificate(ref CryptUiViewCertificateStruct viewInfo, ref bool propertiesChanged)
    {
        return !CryptUIDlgViewCertificateW(ref viewInfo, ref propertiesChanged);
    }

    [DllImport(DllName, SetLastError = true, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool CryptUIDlgViewCertificateW(ref CryptUiViewCertificateStruct viewInfo, [MarshalAs(UnmanagedType.Bool)] ref bool propertiesChanged);
}
