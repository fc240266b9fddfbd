/*
 * Callback that receives the completion of an aggregated license info request, with an int result
 * code and the resulting AggregatedLicenseInfo.
 */
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=219096504)]
    public interface IAggregatedLicenseInfoCallback : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnGetAggregatedLicenseInfoComplete(int result, AggregatedLicenseInfo info);
    }
}
