/*
 * Adds XElement and XAttribute helpers used when parsing rebranding XML. The Optional methods wrap
 * a possibly missing child element or attribute in an Option. The enum helpers parse element or
 * attribute text with Enum.TryParse. The try form warns on the Customization tracer and returns
 * false; the other forms throw FormatException.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Xml.Linq;

namespace NorveVia.UI.Core.Rebranding {
  public static class XElementExtensions {
    #region Public static methods
    public static Option<XElement> OptionalElement(this XElement element, XName elementName) {
      Guard.ArgumentIsNotNull(element, nameof(element));
      Guard.ArgumentIsNotNull(elementName, nameof(elementName));

      // Element returns null when no such child exists, and that null becomes an empty Option.
      return Option.FromReference(element.Element(elementName));
    }

		public static Option<XAttribute> OptionalAttribute(this XElement element, XName attributeName) {
			Guard.ArgumentIsNotNull(element, nameof(element));
			Guard.ArgumentIsNotNull(attributeName, nameof(attributeName));

			return Option.FromReference(element.Attribute(attributeName));
		}

    public static bool TryParseEnumAttribute<TEnum>(this XElement element, XName attributeName, out TEnum value) 
      where TEnum : struct {

      Guard.ArgumentIsNotNull(element, nameof(element));
      Guard.ArgumentIsNotNull(attributeName, nameof(attributeName));

      var attribute = element.Attribute(attributeName);

      // A missing attribute throws, while a present attribute with an unknown value only logs a
      // warning and returns false.
      if (attribute == null)
        throw new FormatException($"<{element.Name}> element must contain not empty value for '{attributeName}' attribute.");

      // Enum.TryParse is case-sensitive here and also accepts numeric text, so "5" parses even if
      // no member has that value.
      if (!Enum.TryParse(attribute.Value, out value)) {
        Trace.TraceWarning($"Unknown {typeof(TEnum)}: {attribute.Value}");
        return false;
      }

      return true;
    }

    public static TEnum ParseEnumAttribute<TEnum>(this XElement element, XName attributeName) 
      where TEnum : struct {

      // Both a missing attribute and an unknown value end as FormatException with the same
      // message, though an unknown value is also traced as a warning first.
      if (!TryParseEnumAttribute(element, attributeName, out TEnum value))
        throw new FormatException($"<{element.Name}> element must contain not empty value for '{attributeName}' attribute.");
      
      return value;
    }

    public static TEnum ParseEnum<TEnum>(this XAttribute attribute) 
      where TEnum : struct {

      Guard.ArgumentIsNotNull(attribute, nameof(attribute));

      if (!Enum.TryParse(attribute.Value, out TEnum value))
        throw new FormatException($"Unknown {typeof(TEnum)}: {attribute.Value}");

      return value;
    }

    public static TEnum ParseEnum<TEnum>(this XElement element)
      where TEnum : struct {
      Guard.ArgumentIsNotNull(element, nameof(element));

      if (!Enum.TryParse(element.Value, out TEnum value))
        throw new FormatException($"Unknown {typeof(TEnum)}: {element.Value}");

      return value;
    }
    #endregion

    #region Private fields
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Customization);
    #endregion
  }
}
