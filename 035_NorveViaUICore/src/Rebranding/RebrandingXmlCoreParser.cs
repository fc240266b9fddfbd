/*
 * Turns rebranding XML into values. ParseParametersSection maps <param key value> elements to a
 * dictionary, and ParseBooleanParameter reads typed flags from that dictionary.
 * ParseSupportWindowSection maps <links>/<link> elements to SupportLinkInfo objects, and
 * ParseEnumValue reads an enum from a child element. The parsers write their results to the
 * Customization trace component. Each link can swap its literal header, description or URL for a
 * localized string looked up by id in the "Rebranding" resource scope.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Attributes;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NorveVia.UI.Core.Rebranding {
	public static class RebrandingXmlCoreParser {
		#region Public properties and indexers
		public const string RebrandingLocalizationScope = "Rebranding";
		#endregion

		#region Public static methods
    #region Common
    public static IDictionary<string, string> ParseCommonParametersSection(XElement parametersSection) {
      Guard.ArgumentIsNotNull(parametersSection, nameof(parametersSection));
      // The label is used only as a prefix in trace and duplicate-key messages.
      return ParseParametersSection("Common parameters", parametersSection);
    }

    public static IEnumerable<SupportLinkInfo> ParseCommonSupportWindowSection(XElement supportWindowSection) {
      Guard.ArgumentIsNotNull(supportWindowSection, nameof(supportWindowSection));
      return ParseSupportWindowSection("Common parameters", supportWindowSection);
    }
    public static IEnumerable<SupportLinkInfo> ParseSupportWindowSection(string parametersSectionName, XElement supportWindowSection) {
      Guard.ArgumentIsNotNullOrWhiteSpace(parametersSectionName, nameof(parametersSectionName));
      Guard.ArgumentIsNotNull(supportWindowSection, nameof(supportWindowSection));

      var links = supportWindowSection.Element("links");
      // A section without <links> is not an error and yields no links.
      if (links == null) {
        return Enumerable.Empty<SupportLinkInfo>();
      }
      // ToList runs CreateSupportLinkInfo on every link now, so a malformed link throws here,
      // before anything is traced or returned.
      var info = links.Elements("link").Select(CreateSupportLinkInfo).ToList();
      Tracer.TraceInformation($"{parametersSectionName}: Support links: {string.Join(", ", info.Select(o => o.Type))}");
      return info;
    }
    #endregion

    #region Product specific
    public static IDictionary<string, string> ParseProductSpecificParametersSection(XElement parametersSection) {
			Guard.ArgumentIsNotNull(parametersSection, nameof(parametersSection));
			return ParseParametersSection("Product specific parameters", parametersSection);
		}

		public static void ParseBooleanParameter(IDictionary<string, string> parameters, string name, Action<bool> setter) {
			Guard.ArgumentIsNotNull(parameters, nameof(parameters));
			Guard.ArgumentIsNotNullOrEmpty(name, "name must not be null or empty", nameof(name));
			Guard.ArgumentIsNotNull(setter, nameof(setter));

			// A missing key leaves the setter uncalled, so the target keeps its previous value.
			if(!parameters.ContainsKey(name)) return;

			string strValue = parameters[name];
			// bool.TryParse accepts "true" or "False" in any case and ignores surrounding
			// whitespace; "1" or "yes" is traced as an error and thrown as FormatException.
			if(!bool.TryParse(strValue, out var value)) {
				var msg = $"Invalid parameter(\"{name}\") format: {strValue}";
				Tracer.TraceError(msg);
				throw new FormatException(msg);
			}

			setter(value);
		}

    public static void ParseEnumValue<TEnum>(XElement parentElement, string name, Action<TEnum> setter)
      where TEnum : struct {

      Guard.ArgumentIsNotNull(parentElement, nameof(parentElement));
      Guard.ArgumentIsNotNullOrEmpty(name, "name must not be null or empty", nameof(name));
      Guard.ArgumentIsNotNull(setter, nameof(setter));

      // When the child element is absent, the setter is not called. When it is present, its text
      // goes through ParseEnum, which throws FormatException for text that Enum.TryParse rejects.
      var maybeValue = parentElement
        .OptionalElement(name)
        .LiftToNullable(el => el.ParseEnum<TEnum>());

      if (maybeValue.HasValue)
        setter(maybeValue.Value);
    }
    #endregion
		#endregion

		#region Private static methods
		public static IDictionary<string, string> ParseParametersSection(string parametersSectionName, XElement parametersSection) {
			Guard.ArgumentIsNotNull(parametersSection, nameof(parametersSection));

			var pairs = new Dictionary<string, string>();
			foreach(var param in parametersSection.Elements("param")) {
				// Every <param> needs both key and value attributes; without one, Attribute
				// returns null and reading Value throws NullReferenceException.
				var key = param.Attribute("key").Value;
				var value = param.Attribute("value").Value;

				// The catch takes any exception, so for a repeated key the later entry is skipped
				// and the first value kept; for key="a" with values "1" then "2", pairs holds a=1.
				try {
					if(pairs.ContainsKey(key))
						throw new DevelopmentStateException($"{parametersSectionName}: Duplicate key '{key}' ignored. Already existing value = '{pairs[key]}'. Value of duplicate = '{value}'.");
				}
				catch {
					// В случае, если обработчик отладочногоисключения решил проигнорировать ошибку, то переходим к следующему параметру.
					continue;
				}

				pairs.Add(key, value);
			}

			// Traces one line such as "Common parameters: a=1;b=2".
			Tracer.TraceInformation($"{parametersSectionName}: {string.Join(";", pairs.Select(kv => $"{kv.Key}={kv.Value}"))}");

			return pairs;
		}

    private static SupportLinkInfo CreateSupportLinkInfo(XElement linkElement) {
      var typeAttribute = linkElement.Attribute("type");

      if (typeAttribute == null) {
        throw new FormatException("<link> element must contains not empty value for 'type' attribute.");
      }

      // Description takes the element's inner text, and empty text becomes None. Header and Url
      // come from the header and href attributes when present.
      var link = new SupportLinkInfo {
        Type = ParseSupportLinkType(typeAttribute.Value),
        Header = linkElement.OptionalAttribute("header").Lift(o => o.Value),
        Description = !string.IsNullOrEmpty(linkElement.Value)
          ? Option.Some(linkElement.Value)
          : Option.None<String>(),
        Url = linkElement.OptionalAttribute("href").Lift(o => o.Value),
      };

      // If headerId is present, its localized string replaces any literal header; otherwise the
      // second lambda keeps link.Header. Description and Url follow the same rule below.
      link.Header = linkElement.OptionalAttribute("headerId")
        .Lift(o => o.Value)
        .Chain(id => Option.Some(GetLocalizedValue(id)), () => link.Header);

      link.Description = linkElement.OptionalAttribute("descriptionId")
        .Lift(o => o.Value)
        .Chain(id => Option.Some(GetLocalizedValue(id)), () => link.Description);

      link.Url = linkElement.OptionalAttribute("hrefId")
        .Lift(o => o.Value)
        .Chain(id => Option.Some(GetLocalizedValue(id)), () => link.Url);

      return link;
    }

    private static SupportLinkType ParseSupportLinkType(String value) {
      Guard.ArgumentIsNotNullOrWhiteSpace(value, "<link> element must contain not empty value for 'type' attribute.", nameof(value));

      // Matching is exact and case-sensitive, so "FAQ" or "Kb" reaches the default branch and
      // throws.
      switch (value) {
        case "faq":     return SupportLinkType.Faq;
        case "kb":      return SupportLinkType.KnowledgeBase;
        case "forum":   return SupportLinkType.Forum;
        case "custom":  return SupportLinkType.Custom;

        default:
          throw new UnexpectedValueException(value, null, nameof(value));
      }
    }

    static String GetLocalizedValue(String id) {
      return LocalizedResourcesProvider.GetResourceString(id, RebrandingLocalizationScope, false);
    }

    #endregion

		#region Private fields
		[UsedImplicitly]
		private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Customization);
		#endregion
	}
}
