using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NorveVia.UI.Core.Rebranding;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The rebranding file's shared sections: key/value parameters, flags and enums read from
    /// them, and the support window's links.
    /// </summary>
    public class RebrandingXmlCoreParserTests
    {
        [Fact]
        public void ParametersAreReadByKeyAndADuplicateKeyKeepsTheFirstValue()
        {
            var section = XElement.Parse("<parameters><param key=\"a\" value=\"1\"/><param key=\"b\" value=\"2\"/><param key=\"a\" value=\"3\"/></parameters>");

            Assert.Equal(
                new Dictionary<string, string> { ["a"] = "1", ["b"] = "2" },
                RebrandingXmlCoreParser.ParseCommonParametersSection(section));
        }

        [Theory]
        [InlineData("TRUE", true)]
        [InlineData("false", false)]
        public void AFlagTakesTrueOrFalseInAnyCase(string text, bool expected)
        {
            bool? read = null;

            RebrandingXmlCoreParser.ParseBooleanParameter(new Dictionary<string, string> { ["flag"] = text }, "flag", v => read = v);

            Assert.Equal(expected, read);
        }

        [Fact]
        public void AMissingFlagIsLeftAloneAndAnotherWordIsAFormatError()
        {
            var called = false;

            RebrandingXmlCoreParser.ParseBooleanParameter(new Dictionary<string, string>(), "flag", _ => called = true);

            Assert.False(called);
            Assert.Throws<FormatException>(() =>
                RebrandingXmlCoreParser.ParseBooleanParameter(new Dictionary<string, string> { ["flag"] = "yes" }, "flag", _ => called = true));
            Assert.False(called);
        }

        [Fact]
        public void AnEnumIsReadFromItsElementByName()
        {
            var read = DayOfWeek.Sunday;
            var parent = XElement.Parse("<p><day>Friday</day></p>");

            RebrandingXmlCoreParser.ParseEnumValue<DayOfWeek>(parent, "day", v => read = v);
            RebrandingXmlCoreParser.ParseEnumValue<DayOfWeek>(parent, "other", v => read = DayOfWeek.Monday);

            Assert.Equal(DayOfWeek.Friday, read);
            Assert.Throws<FormatException>(() =>
                RebrandingXmlCoreParser.ParseEnumValue<DayOfWeek>(XElement.Parse("<p><day>Someday</day></p>"), "day", _ => { }));
        }

        [Fact]
        public void SupportLinksTakeTheirTypeHeaderTextAndAddress()
        {
            var section = XElement.Parse(
                "<supportWindow><links>" +
                "<link type=\"faq\" header=\"Questions\" href=\"https://example.com/faq\">Answers</link>" +
                "<link type=\"kb\"/>" +
                "</links></supportWindow>");

            var links = RebrandingXmlCoreParser.ParseCommonSupportWindowSection(section).ToList();

            Assert.Equal(new[] { SupportLinkType.Faq, SupportLinkType.KnowledgeBase }, links.Select(l => l.Type));
            Assert.Equal("Questions", links[0].Header.Value);
            Assert.Equal("Answers", links[0].Description.Value);
            Assert.Equal("https://example.com/faq", links[0].Url.Value);
            Assert.False(links[1].Header.HasValue || links[1].Description.HasValue || links[1].Url.HasValue);
            Assert.Empty(RebrandingXmlCoreParser.ParseCommonSupportWindowSection(XElement.Parse("<supportWindow/>")));
        }

        [Fact]
        public void ALinkWithoutOrWithAnUnknownTypeFailsTheSection()
        {
            Assert.Throws<FormatException>(() =>
                RebrandingXmlCoreParser.ParseCommonSupportWindowSection(XElement.Parse("<s><links><link/></links></s>")));
            Assert.Throws<UnexpectedValueException>(() =>
                RebrandingXmlCoreParser.ParseCommonSupportWindowSection(XElement.Parse("<s><links><link type=\"FAQ\"/></links></s>")));
        }
    }
}
