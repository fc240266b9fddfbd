using System;
using System.Collections.Generic;
using System.Globalization;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// 013's IPM parameter text: raw product values as a message template shows them.
    /// </summary>
    [Collection("LocalizationManager")]
    public class IpmParamResolverTests
    {
        private sealed class Parameters : IParametrizationService
        {
            public readonly Dictionary<string, object> Values = new();
            public object Resolve(string paramName) => Values.TryGetValue(paramName, out var value) ? value : null;
        }

        private static IpmParamResolver Resolver(Parameters parameters)
        {
            LocalizationManager.Initialize(new LocalizationParameters("en-US", null) { ResourceBrowsers = Array.Empty<IResourceBrowser>() });
            return new IpmParamResolver(parameters, null);
        }

        [Fact]
        public void AnUnresolvedParameterGivesEmptyText()
        {
            Assert.Equal(string.Empty, Resolver(new Parameters()).Resolve("ExpirationDate"));
        }

        [Theory]
        [InlineData("0")]
        [InlineData("VerificationFailed")]
        [InlineData("NotALevel")]
        public void AnUpdaterLevelWithNothingToSayGivesEmptyText(string level)
        {
            var parameters = new Parameters();
            parameters.Values["UpdaterLevel"] = level;

            Assert.Equal(string.Empty, Resolver(parameters).Resolve("UpdaterLevel"));
        }

        [Theory]
        [InlineData("20240131T235900", true)]
        [InlineData("2024013XT235900", false)]
        [InlineData("20240131", false)]
        public void OnlyAValueInTheProductsDateFormatIsShownAsADate(string raw, bool isDate)
        {
            var parameters = new Parameters();
            parameters.Values["ExpirationDate"] = raw;

            var text = Resolver(parameters).Resolve("ExpirationDate");

            var expected = isDate
                ? new DateTime(2024, 1, 31, 23, 59, 0).ToString("G", CultureInfo.GetCultureInfo("en-US"))
                : raw;
            Assert.Equal(expected, text);
        }
    }
}
