using System;
using System.Xml.Linq;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class RebrandingXmlParserTests
    {
        [Fact]
        public void ExcludedFeaturesAreReadFromAnyChildAndUnknownKeysAreSkipped()
        {
            var section = XElement.Parse("<excludedFeatures><feature key=\"Firewall\"/><item key=\"SafeMoney\"/><feature key=\"NoSuchFeature\"/></excludedFeatures>");

            Assert.Equal(new[] { FeatureId.Firewall, FeatureId.SafeMoney }, RebrandingXmlParser.ParseExcludedProductFeaturesSection(section));
        }

        [Fact]
        public void AnExcludedFeatureWithoutAKeyIsAFormatError()
        {
            var section = XElement.Parse("<excludedFeatures><feature key=\"Firewall\"/><feature/></excludedFeatures>");

            Assert.Throws<FormatException>(() => RebrandingXmlParser.ParseExcludedProductFeaturesSection(section));
        }

        [Fact]
        public void PasswordAreasAreReadOnlyFromTheirOwnElementsAndAnUnknownAreaIsAFormatError()
        {
            var section = XElement.Parse("<passwordAreas><passwordArea key=\"Backup\"/><area key=\"Settings\"/><passwordArea key=\"ExitApplication\"/></passwordAreas>");
            var unknown = XElement.Parse("<passwordAreas><passwordArea key=\"Everything\"/></passwordAreas>");

            Assert.Equal(new[] { PasswordArea.Backup, PasswordArea.ExitApplication }, RebrandingXmlParser.ParsePasswordAreasSection(section));
            Assert.Throws<FormatException>(() => RebrandingXmlParser.ParsePasswordAreasSection(unknown));
        }
    }
}
