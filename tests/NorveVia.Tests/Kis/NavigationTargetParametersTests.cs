using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.Toasts;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// The navigation commands the product hands its UI (safe-banking url, toast action and
    /// session) read back as they were written; what is not there gives the fallback.
    /// </summary>
    public class NavigationTargetParametersTests
    {
        [Fact]
        public void SafeBankingCommand_GivesItsUrlBack_AndNoWellFormedUrlGivesNone()
        {
            var command = NavigationTargetParameters.CreateSafeBankingUrlNavigateCommand("https://bank.example/login?x=1");

            Assert.Equal("navigate avp://safebanking 'https://bank.example/login?x=1'", command);
            Assert.Equal("https://bank.example/login?x=1", NavigationTargetParameters.ParseSafeBankingUrl(command));
            Assert.Equal("https://bank.example/", NavigationTargetParameters.ParseSafeBankingUrl("navigate avp://safebanking ' https://bank.example/ '"));
            Assert.Null(NavigationTargetParameters.ParseSafeBankingUrl("navigate avp://safebanking 'not a url'"));
            Assert.Null(NavigationTargetParameters.ParseSafeBankingUrl("navigate avp://scan"));
            Assert.Null(NavigationTargetParameters.ParseSafeBankingUrl(null));
        }

        [Fact]
        public void ToastCommand_GivesItsActionAndSessionBack()
        {
            var sessionId = Guid.NewGuid();
            var command = NavigationTargetParameters.CreateToastNavigateCommand(ToastAction.OpenReports, new Dictionary<string, string>(), sessionId);

            var parameters = NavigationTargetParameters.ParseParameters(command);

            Assert.Equal(ToastAction.OpenReports, NavigationTargetParameters.ParseToastAction(parameters));
            Assert.Equal(sessionId, NavigationTargetParameters.ParseSessionId(parameters, Guid.Empty));
            Assert.Equal(string.Empty, NavigationTargetParameters.ParseProtectionTab(parameters));
        }

        [Fact]
        public void MissingOrBadValues_GiveTheFallbacks()
        {
            var fallback = Guid.NewGuid();
            var parameters = NavigationTargetParameters.ParseParameters("avp://ToastAction?sessionId=nope&ProtectionTab=Firewall");

            Assert.Equal(fallback, NavigationTargetParameters.ParseSessionId(parameters, fallback));
            Assert.Equal(ToastAction.None, NavigationTargetParameters.ParseToastAction(parameters));
            Assert.Equal(NavigationTargetParameters.FirewallProtectionTab, NavigationTargetParameters.ParseProtectionTab(parameters));
        }
    }
}
