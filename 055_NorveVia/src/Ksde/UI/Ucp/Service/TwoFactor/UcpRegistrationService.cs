/*
 * Two-factor registration service that passes the user callback and result-code converter to its
 * base, together with an account accessor. The factory builds that accessor from a delegate that
 * creates a deanonymization service bound to the given controller.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public sealed class UcpRegistrationService : UcpRegistrationServiceBase
    {
        public UcpRegistrationService(IUcpRegistrationSessionCallback userCallback, UcpServiceFactory ucpServiceFactory, IUcpResultCode<UcpResultCode> resultCode, IDeanonymizationController deanonymizationController)
            :base(userCallback, ucpServiceFactory.CreateUcpAccountAccessor(() => ucpServiceFactory.CreateDeanonymizationService(deanonymizationController)), resultCode)
        {
        }
    }
}
