using NorveVia.Platform.BL.Contracts.SingleSignOn;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// Partner sign-on is off only for None; every other sign-on type turns it on.
    /// </summary>
    public class PartnerSignOnTypeExtensionsTests
    {
        [Theory]
        [InlineData(PartnerSignOnType.None, false)]
        [InlineData(PartnerSignOnType.Passive, true)]
        public void OnlyNoneTurnsPartnerSignOnOff(PartnerSignOnType type, bool expected)
        {
            Assert.Equal(expected, type.IsPartnerSignOnEnabled());
        }
    }
}
