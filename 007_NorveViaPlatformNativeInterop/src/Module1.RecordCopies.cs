using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// The record copies that ProductPlatform.AgreementInfo's Agreement setter and VpnClient.LicenseV2.LicenseInfo's
/// NoLicenseModeInfo setter and ProductPlatform.Ipm.Balloons.UnreadSingleNewsItemBalloon's NewsItem setter call: native code of this mixed-mode assembly, declared as Module1.KeyInfo.cs
/// declares its record copies.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyAgreement(licensing.agreements.Agreement* to, licensing.agreements.Agreement* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyNoLicenseModeInfo(vpn_client.licenseV2.NoLicenseModeInfo* to, vpn_client.licenseV2.NoLicenseModeInfo* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void CopyGenericNewsItem(product_platform.ipm.GenericNewsItem* to, product_platform.ipm.GenericNewsItem* from);
}
