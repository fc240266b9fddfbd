extern alias ksde;

using ksde::NorveVia.Ksde.UI.Ucp.Enum;
using ksde::NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// Going back in Ksde's account registration form: the agreements and region steps lead back to the
    /// credentials, the region list to the region step, the credentials nowhere; a state without a step
    /// back is refused.
    /// </summary>
    public class UcpRegistrationFormStateTests
    {
        [Theory]
        [InlineData(UcpRegistrationFormState.Credentials, null)]
        [InlineData(UcpRegistrationFormState.AcceptAgreements, UcpRegistrationFormState.Credentials)]
        [InlineData(UcpRegistrationFormState.UserRegion, UcpRegistrationFormState.Credentials)]
        [InlineData(UcpRegistrationFormState.RegionList, UcpRegistrationFormState.UserRegion)]
        public void EachStepLeadsBackToItsOwnPredecessor(UcpRegistrationFormState current, UcpRegistrationFormState? previous)
        {
            Assert.Equal(previous, UcpRegistrationFormCompletionService.GetPreviousFormState(current));
        }

        [Fact]
        public void AStateWithoutAStepBackIsRefused()
        {
            Assert.Throws<UnexpectedValueException>(() => UcpRegistrationFormCompletionService.GetPreviousFormState((UcpRegistrationFormState)99));
        }
    }
}
