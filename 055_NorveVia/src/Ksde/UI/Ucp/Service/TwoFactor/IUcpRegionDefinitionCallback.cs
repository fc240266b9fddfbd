/*
 * Reports a failure to get the region list as a UcpResultCode.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public interface IUcpRegionDefinitionCallback
    {
        void OnRegionListError(UcpResultCode resultCode);
    }
}
