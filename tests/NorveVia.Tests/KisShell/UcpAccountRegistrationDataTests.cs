using System.Security;
using NorveVia.UI.Core.Shared.Ucp;
using Xunit;
using Acceptance = NorveVia.UI.Core.Shared.Ucp.UcpAccountRegistrationData.AcceptanceParameters;

namespace NorveVia.Tests.KisShell
{
    public class UcpAccountRegistrationDataTests
    {
        [Fact]
        public void AcceptanceFlagsUnpackToTheBoolsAndPackBackWithoutUnknownBits()
        {
            var data = new UcpAccountRegistrationData { AdCompliance = true };

            data.Flags = Acceptance.AcceptedTermOfUsage | Acceptance.IsRegionSelected | (Acceptance)64;

            Assert.False(data.AdCompliance);
            Assert.True(data.AcceptedTermOfUsage && data.IsRegionSelected);
            Assert.Equal((Acceptance)10, data.Flags);
        }

        [Fact]
        public void TraceTextHidesTheLoginAndThePassword()
        {
            var password = new SecureString();
            password.AppendChar('x');
            var text = new UcpAccountRegistrationData { Login = "user@mail", Password = password }.ToString();

            Assert.DoesNotContain("user@mail", text);
            Assert.Contains("Size(9)", text);
            Assert.Contains("PasswordLength: 1", text);
        }
    }
}
