/*
 * Lets a single sign-on flow continue profile creation with the given data, or cancel it.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public interface ISingleSignOnProfileCreateController
{
    void ContinueProfileCreation(
        UcpAccountRegistrationData profileData
    );
    void CancelProfileCreation();
}
