using NorveVia.Kis.UI.SafeBanking.Service;
using Xunit;

namespace NorveVia.Tests.SafeMoney
{
    public class SafeBankingUrlTests
    {
        [Theory]
        [InlineData("https://bank.example/login", "https://bank.example/login")]
        [InlineData("bank.example", "https://bank.example")]
        [InlineData("HTTP://bank.example/", "https://bank.example/")]
        public void ANewProtectedSiteKeepsHttpsAndOtherwiseGetsIt(string template, string expected)
        {
            Assert.Equal(expected, SafeBankingManager.GetUrlWithScheme(template));
        }
    }
}
