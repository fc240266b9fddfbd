using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;
using System.Linq;
using System.Xml.Linq;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Log;
using System.Collections.Generic;
using NorveVia.UI.Core.Rebranding;

namespace NorveVia.Kis.UI.Services.Rebranding
{
    /// <summary>
    /// Common XML parser for ClienUI (gathering information from custom rebranding package)
    /// </summary>
    public static class RebrandingXmlParser
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Customization);

        /// <summary>
        /// Gets list of Product specific support link infos
        /// </summary>
        /// <param name="supportWindowSection"></param>
        /// <returns>List of Product specific support links</returns>
        public static IEnumerable<SupportLinkInfo> ParseProductSpecificSupportWindowSection(XElement supportWindowSection)
        {
            Guard.ArgumentIsNotNull(supportWindowSection, nameof(supportWindowSection));
            // The fixed label is handed to the core parser alongside the section.
            return RebrandingXmlCoreParser.ParseSupportWindowSection("Product specific parameters", supportWindowSection);
        }

        /// <summary>
        /// Gets features which should be excluded for concrete product using rebranding package
        /// </summary>
        /// <param name="excludedFeaturesSection"></param>
        /// <returns>List of excluded features</returns>
        public static IEnumerable<FeatureId> ParseExcludedProductFeaturesSection(XElement excludedFeaturesSection)
        {
            Guard.ArgumentIsNotNull(excludedFeaturesSection, nameof(excludedFeaturesSection));
            // ToList runs the lazy iterator once, so the trace and the caller see the same
            // materialized list rather than re-reading the XML on each enumeration.
            var excludedFeatures = ParseProductFeatures(excludedFeaturesSection).ToList();
            Tracer.TraceInformation($"Excluded product features: {string.Join(", ", excludedFeatures)}");
            return excludedFeatures;
        }

        /// <summary>
        /// Gets password areas which are available for concrete product using rebranding package
        /// </summary>
        /// <param name="passwordAreasSection"></param>
        /// <returns>List of available password areas</returns>
        public static IEnumerable<PasswordArea> ParsePasswordAreasSection(XElement passwordAreasSection)
        {
            Guard.ArgumentIsNotNull(passwordAreasSection, nameof(passwordAreasSection));
            // Only direct "passwordArea" children are read, and each must carry a parsable "key";
            // unlike features, an unparsable key goes through ParseEnumAttribute instead of being
            // skipped.
            var passwordAreas = passwordAreasSection.Elements("passwordArea").Select(element => element.ParseEnumAttribute<PasswordArea>("key")).ToList();
            // The list is materialized before logging so an empty section still logs an empty line
            // and returns an empty list.
            Tracer.TraceInformation($"Password areas: {string.Join(", ", passwordAreas)}");
            return passwordAreas;
        }

        /// <summary>
        /// Any direct child element counts, whatever its name; children whose "key" attribute does
        /// not parse as a FeatureId are silently skipped, so an empty or unrecognized section
        /// yields no features.
        /// </summary>
        private static IEnumerable<FeatureId> ParseProductFeatures(XElement element)
        {
            foreach (XElement childElement in element.Elements())
            {
                if (childElement.TryParseEnumAttribute("key", out FeatureId featureId))
                {
                    yield return featureId;
                }
            }
        }

    }
}
