// Native entry points of the optional promoted provider that VpnProviderRegionalSettings.PromoteProvider
// reads (hjo), declared as the other optional entry points are (WifiProtection/Module1.Optional.ka.cs),
// the native copy of a licence that Garratra's VpnProviderForcedSwitchRequest.Info setter calls twice (gjo),
// declared as Module1.ka3.cs declares its copies, and the list view of the regional settings items (lv), on
// the pattern of Captcha's lb.
using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.ace* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint* GetOptionalValue(eka.ace* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void gjo(vpn_client.licenseV2.LicenseInfo* p0, vpn_client.licenseV2.LicenseInfo* p1);

    /// <summary>
    /// Reads an optional native VPN provider into a nullable one: null when the optional holds no
    /// value, else the provider with the same number.
    /// </summary>
    internal static unsafe VpnProvider? hjo(eka.ace* from)
    {
        if (IsOptionalEmpty(from))
        {
            return null;
        }
        return (VpnProvider)(*GetOptionalValue(from));
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The native vector of provider settings that VpnProviderRegionalSettings.Items views, under the
    /// name that property gives it.
    /// </summary>
    internal class lv : VectorWrapperReferenceBase<VpnProviderSettings>
    {
        public lv(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(VpnProviderSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, VpnProviderSettings item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
