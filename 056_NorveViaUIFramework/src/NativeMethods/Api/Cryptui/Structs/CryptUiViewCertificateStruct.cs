using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.Cryptui.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.Cryptui.Structs;

/// <summary>
/// CRYPTUI_VIEWCERTIFICATE_STRUCT; Size must hold the size of the struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct CryptUiViewCertificateStruct
{
    public int Size;
    public IntPtr ParentWindow;
    public CryptUiViewFlags Flags;
    public string Title;
    public IntPtr CertificateContextPointer;
    public IntPtr Purposes;
    public int PurposesCount;
    public IntPtr CryptProviderData;
    [MarshalAs(UnmanagedType.Bool)]
    public bool CryptProviderDataTrustedUsage;
    public int SignerIndex;
    public int CertificateIndex;
    [MarshalAs(UnmanagedType.Bool)]
    public bool CounterSigner;
    public int CounterSignerIndex;
    public int StoresCount;
    public IntPtr Stores;
    public int PropertySheetPagesCount;
    public IntPtr PropertySheetPages;
    public int StartPageIndex;
}
