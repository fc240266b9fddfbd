using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    [Collection("LocalizationManager")] // the manager is process-wide: tests that set it run one at a time
    public class LocalizationTests
    {
        [Fact]
        public void StringLocalizerReadsTheScopeOfTheCultureWithFallbacks()
        {
            var root = Path.Combine(Path.GetTempPath(), "uikit-loc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "de-de"));
            Directory.CreateDirectory(Path.Combine(root, "neutral"));
            File.WriteAllText(Path.Combine(root, "de-de", "main.lt"), "Greeting = Hallo {Name}!\n# comment\nPrice = {Value:0.00}");
            File.WriteAllText(Path.Combine(root, "neutral", "main.lt"), "Greeting = Hello {Name}!\nOnlyNeutral = neutral");
            File.WriteAllText(Path.Combine(root, "neutral", "common.lt"), "Shared = shared");
            try
            {
                LocalizationManager.Initialize(new LocalizationParameters("de-DE", null)
                {
                    ResourceBrowsers = new IResourceBrowser[] { new FileSystemResourceBrowser(root, false) },
                    ExceptionPolicySettings = new LocExceptionPolicySettings { LocalizerExceptionHandler = args => args.Handled = true },
                });

                var main = LocalizationManager.GetLocalizer<IStringLocalizer>("Main");
                Assert.Same(main, LocalizationManager.GetLocalizer<IStringLocalizer>("main"));
                Assert.Equal("Hallo Eva!", main.GetString("Greeting", new Dictionary<string, object> { ["name"] = "Eva" }));
                Assert.Equal("1,50", main.GetString("Price", "Value", 1.5));
                // A key of another culture's file is not merged in; the common scope backs every scope.
                Assert.False(main.ContainsKey("OnlyNeutral"));
                Assert.Equal("shared", main.GetString("Shared"));
                // A missing key goes to the policy; once handled, the key itself is shown.
                Assert.Equal("Missing", main.GetString("Missing"));

                LocalizationManager.ChangeCulture("fr-FR");
                Assert.Equal("Hello {Name}!", LocalizationManager.GetLocalizer<IStringLocalizer>("Main").GetString("Greeting"));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void UnhandledFailuresThrowOutsideReleaseMode()
        {
            LocalizationManager.Initialize(new LocalizationParameters("en-US", null) { ResourceBrowsers = Array.Empty<IResourceBrowser>() });
            var localizer = LocalizationManager.GetLocalizer<IStringLocalizer>("Nothing");
            Assert.Throws<LocException>(() => localizer.GetString("Key"));
        }

        [Fact]
        public void TemplatesKeepUnresolvedParametersAndEscapes()
        {
            var culture = CultureInfo.InvariantCulture;
            Assert.Equal("a {b} \"c\" {x}", StringResolver.Resolve("a \\{b\\} \\\"c\\\" {x}", "k", _ => null, culture));
            Assert.Equal("1 and 2", StringResolver.Resolve("{A} and {B}", "k", new StringParamResolver(new Dictionary<string, Lazy<object>> { ["a"] = new(() => 1), ["B"] = new(() => 2) }).Resolve, culture));
            Assert.Throws<LocException>(() => StringResolver.Resolve("open {param", "k", _ => null, culture));
            Assert.Throws<LocException>(() => StringResolver.Resolve("empty {}", "k", _ => null, culture));
        }

        [Fact]
        public void ScopeFilesAreKeyValueLines()
        {
            var scope = ScopeDictionaryBuilder.BuildScope("A = 1\n\n#c\na = 2\nB=x=y", CultureInfo.InvariantCulture, "test.lt");
            Assert.Equal(2, scope.Count);
            Assert.Equal("2", scope["A"].Evaluate(_ => null, CultureInfo.InvariantCulture));
            Assert.Equal("x=y", scope["b"].Evaluate(_ => null, CultureInfo.InvariantCulture));
            Assert.Throws<LocException>(() => ScopeDictionaryBuilder.BuildScope("no separator", CultureInfo.InvariantCulture, "test.lt"));
        }

        [Fact]
        public void CultureNamesMayCarryATail()
        {
            var culture = new LocalizationCultureInfo("en-US-brand");
            Assert.Equal("en-US", culture.Culture);
            Assert.Equal("us", culture.Region);
            Assert.Equal("en-US-brand", culture.FullLocalization);
            Assert.Equal(new[] { "en-us-brand", "en-us", "en", "neutral" }, culture.GetLookupCultures());
        }
    }
}
