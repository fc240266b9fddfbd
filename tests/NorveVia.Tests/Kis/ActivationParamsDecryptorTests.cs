using NorveVia.Kis.UI.Services.ViewNavigation;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ActivationParamsDecryptorTests
    {
        [Theory]
        [InlineData("not%20base64!")]
        [InlineData("AAAA")]
        public void DataThatIsNoBase64OrNoWholeCipherBlockGivesAnEmptyString(string data)
        {
            Assert.Equal(string.Empty, new ActivationParamsDecryptor(new ActivationKeyProvider()).Decrypt(data));
        }
    }
}
