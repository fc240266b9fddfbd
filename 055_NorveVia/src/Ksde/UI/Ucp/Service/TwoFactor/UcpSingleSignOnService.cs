/*
 * Binds the shared single sign-on service to this module's UcpResultCode type. The subclass adds
 * no behaviour and passes its five dependencies straight to the generic base constructor.
 * UcpServiceFactory supplies the account accessor and token-registration service as overrides,
 * while the container resolves the remaining dependencies.
 */
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Visuals.Ucp.Services;
using NorveVia.UI.Core.Visuals.Ucp.Services.AuthenticationSession;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Command;
using IUcpAccountAccessor = NorveVia.UI.Core.Shared.Ucp.IUcpAccountAccessor;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public class UcpSingleSignOnService : NorveVia.UI.Core.Shared.Ucp.Services.UcpSingleSignOnService<UcpResultCode>
    {
        
        public UcpSingleSignOnService(
                ISingleSignOnManager singleSignOnManager, 
                IUcpAccountAccessor ucpAccountAccessor, 
                IUcpRegistrationByTokenService registrationByTokenService, 
                IUcpClientWrapper ucpClientWrapper, 
                IUcpResultCode<UcpResultCode> resultCode) :
        
            base(singleSignOnManager, ucpAccountAccessor, registrationByTokenService, ucpClientWrapper, resultCode)
        {
        }
    }
}
