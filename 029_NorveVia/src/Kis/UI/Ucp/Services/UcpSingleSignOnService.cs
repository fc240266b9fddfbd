/*
 * Ties the shared single sign-on service to UcpResultCode for this application. The generic base
 * does the work with the sign-on manager, account accessor, registration-by-token service, client
 * wrapper and result-code helper, and this constructor only forwards them, so behaviour changes
 * belong in the base class.
 */
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Ucp;
using IUcpAccountAccessor = NorveVia.UI.Core.Shared.Ucp.IUcpAccountAccessor;

namespace NorveVia.Kis.UI.Ucp.Services
{
    public sealed class UcpSingleSignOnService : UcpSingleSignOnService<UcpResultCode>
    {
        public UcpSingleSignOnService(ISingleSignOnManager singleSignOnManager,
                                      IUcpAccountAccessor ucpAccountAccessor,
                                      IUcpRegistrationByTokenService registrationByTokenService,
                                      IUcpClientWrapper ucpClientWrapper,
                                      IUcpResultCode<UcpResultCode> resultCode)
            : base(singleSignOnManager, ucpAccountAccessor, registrationByTokenService, ucpClientWrapper, resultCode)
        {
        }
    }
}
