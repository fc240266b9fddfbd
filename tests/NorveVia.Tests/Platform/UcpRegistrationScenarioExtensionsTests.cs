using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Core;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// Account connection scenarios met during activation are told from those the user, a feature
    /// or a sell screen starts later; a scenario outside the enum is refused.
    /// </summary>
    public class UcpRegistrationScenarioExtensionsTests
    {
        [Theory]
        [InlineData(UcpRegistrationScenario.SellScreenTrial, false)]
        [InlineData(UcpRegistrationScenario.AnonymousBeforeActivation, true)]
        public void ActivationScenariosAreToldFromLaterConnections(UcpRegistrationScenario scenario, bool expected)
        {
            Assert.Equal(expected, scenario.IsActivationScenario());
        }

        [Fact]
        public void AnUnknownScenarioThrows()
        {
            Assert.Throws<InvalidEnumValueException>(() => ((UcpRegistrationScenario)99).IsActivationScenario());
        }
    }
}
