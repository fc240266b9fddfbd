/*
 * Converts collections of heuristic exclusions to and from an XML properties map in which each
 * element's name is its type tag. Serialize flattens every exclusion of every heuristic into one
 * numbered key element inside a list key. Each of those keys holds the heuristic ID and the mapped
 * properties as typed values, and a fixed unique_id value is appended under the root. Deserialize
 * finds the list key, rebuilds one exclusion per numbered key through reflection, and groups the
 * exclusions back by heuristic ID. Both directions share the reflected property list and the name
 * mapping, so a property survives the round trip only if the mapping names it.
 */
namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services.Serialization;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

/// <summary>
/// Сериализатор исключений адаптивного контроля аномалий.
/// </summary>
internal class ExclusionsSerializer : IExclusionsSerializer
{
    /// <summary>
    /// Used for warnings when reading meets a missing list key or a key without a heuristic ID.
    /// </summary>
    private readonly ComponentTracer Tracer = ComponentTracer.Get("AdaptiveAnomaliesControl");

    /// <summary>
    /// Public instance properties of HeuristicExclusion, reflected once per serializer instance;
    /// both directions filter them through _propertiesMapping.
    /// </summary>
    private readonly PropertyInfo[] _properties = typeof(HeuristicExclusion)
        .GetProperties(BindingFlags.Instance | BindingFlags.Public);

    /// <summary>
    /// Maps C# property names to the XML name attribute; unlisted properties are neither written
    /// nor read, and ReadXml inverts this map to find properties by XML name.
    /// </summary>
    private readonly IDictionary<string, string> _propertiesMapping = new Dictionary<string, string>
    {
        [nameof(HeuristicExclusion.ExclDescription)]       = "exclusionDescription",
        [nameof(HeuristicExclusion.TargetObjectHashSha256)] = "targetObjectHash",
        [nameof(HeuristicExclusion.TargetObjectPath)]       = "targetObjectPath",
        [nameof(HeuristicExclusion.TargetProcessHashSha256)] = "targetProcessHash",
        [nameof(HeuristicExclusion.TargetProcessPath)]      = "targetProcessPath",
        [nameof(HeuristicExclusion.SourceObjectHashSha256)]  = "sourceObjectHash",
        [nameof(HeuristicExclusion.SourceObjectPath)]       = "sourceObjectPath",
        [nameof(HeuristicExclusion.SourceProcessHashSha256)] = "sourceProcessHash",
        [nameof(HeuristicExclusion.SourceProcessPath)]      = "sourceProcessPath",
        [nameof(HeuristicExclusion.UserName)]               = "userName",
        [nameof(HeuristicExclusion.UserSid)]                = "userSid",
    };

    /// <summary>
    /// Written under the root as the unique_id value; reading never consults it.
    /// </summary>
    private const uint UniqueId = 1126304966;

    /// <summary>
    /// Type tags are element names: tDWORD for uint values, tSTRING for strings and for byte
    /// sequences.
    /// </summary>
    private const string NumberTypeTag = "tDWORD";
    private const string StringTypeTag = "tSTRING";

    private const string RootTag            = "propertiesmap";
    private const string KeyTag             = "key";
    private const string ListPropertyName   = "exclusionsList";
    private const string HeurisicIdPropertyName = "heurisicID";
    private const string NameAttribute      = "name";

    private const string UniqueIdPropertyName = "unique_id";

    /// <inheritdoc/>
    public void Serialize(TextWriter writer, IEnumerable<HeuristicExclusions> exclusions)
    {
        Guard.ArgumentIsNotNull(writer);
        Guard.ArgumentIsNotNull(exclusions);
        // Zero is rejected because ReadExclusion treats a heuristic ID of 0 as missing and drops
        // the key, so such exclusions would be lost on reading.
        Guard.Argument(exclusions.All(exc => exc.HeuristicId != 0), "Id of heuristic can't be zero.", "exclusions.All(exc => exc.HeuristicId > 0)");
        Guard.Argument(exclusions.All(exc => exc.Exclusions != null), "Collection of exclusions can't be null.", "exclusions.All(exc => exc.Exclusions != null)");
        Guard.Argument(exclusions.All(exc => exc.Exclusions.All(e => e != null)), "Exclusion can't be null.",$"{nameof(exclusions)}.All(exc => exc.Exclusions.All(e => e != null))");

        // Resulting layout is propertiesmap > key named exclusionsList > keys named 0000, 0001…,
        // plus a tDWORD unique_id beside the list key; ToArray enumerates the lazy list content
        // once, so the numbering counter runs from zero.
        var rootXml = new XElement(
            RootTag,
            new XElement(
                KeyTag,
                GetListContent(exclusions).ToArray()),
            MakePropertyElement(UniqueIdPropertyName, UniqueId));

        WriteXml(writer, rootXml);
    }

    private void WriteXml(TextWriter writer, XElement xml)
    {
        Guard.ArgumentIsNotNull(writer);
        Guard.ArgumentIsNotNull(xml);

        XmlWriter xWriter = MakeXmlWriter(writer);

        xml.Save(xWriter);
        // Pushes buffered XmlWriter output into the caller's TextWriter, which stays open for the
        // caller.
        xWriter.Flush();
    }

    /// <inheritdoc/>
    public IEnumerable<HeuristicExclusions> Deserialize(TextReader reader)
    {
        Guard.ArgumentIsNotNull(reader);

        // The whole document is parsed here, but ReadXml returns a deferred query, so key parsing
        // and its exceptions happen only when the caller enumerates the result.
        XElement rootElement = XElement.Load(reader);
        return ReadXml(rootElement);
    }

    private IEnumerable<object> GetListContent(IEnumerable<HeuristicExclusions> exclusions)
    {
        Guard.ArgumentIsNotNull(exclusions);

        // Yielded first so the name attribute lands on the list key ahead of its child keys.
        yield return new XAttribute(NameAttribute, ListPropertyName);

        // The result selector captures and increments this counter per exclusion, so numbering
        // continues across heuristics: two exclusions of heuristic 5 then one of heuristic 7 get
        // names 0000, 0001, 0002.
        var index = 0;
        IEnumerable<XElement> exclusionElements = exclusions.SelectMany(
            exc => exc.Exclusions.Select(e => new {exc.HeuristicId, exclusion = e}),
            (exc, e) => MakeKeyElement(exc.HeuristicId, e.exclusion, index++));

        foreach (XElement element in exclusionElements)
        {
            yield return element;
        }
    }

    private XElement MakeKeyElement(uint heurisicId, HeuristicExclusion exclusion, int index)
    {
        return new XElement(KeyTag, GetKeyChildrenElements(heurisicId, exclusion, index).ToArray());
    }

    private IEnumerable<object> GetKeyChildrenElements(uint heurisicId, HeuristicExclusion exclusion, int index)
    {
        Guard.ArgumentIsNotNull(exclusion);

        // Pads to four digits: 12 becomes "0012", while 12345 stays "12345".
        yield return new XAttribute(NameAttribute, index.ToString("0000"));
        yield return MakePropertyElement(HeurisicIdPropertyName, heurisicId);

        foreach (PropertyInfo property in this._properties)
        {
            string? propertyName =
                this._propertiesMapping.GetValueOrDefault(property.Name);

            if (propertyName is null)
            {
                continue;
            }

            object? value = property.GetValue(exclusion, null);
            // A null property value fails the guard in MakePropertyElement and aborts
            // serialization.
            yield return MakePropertyElement(propertyName, value!);
        }
    }

    private XElement MakePropertyElement(string propertyName, object value)
    {
        Guard.ArgumentIsNotNull(propertyName);
        Guard.ArgumentIsNotNull(value);

        // The element tag follows the runtime type of the value, not the declared property type.
        Type type = value?.GetType() ?? typeof(string);
        return new XElement(
            GetTagByType(type),
            new XAttribute(NameAttribute, propertyName),
            this.ValueToString(value!));
    }

    /// <summary>
    /// Byte sequences such as the user SID are written as a string SID; other values use ToString,
    /// with a null result giving an empty string.
    /// </summary>
    private string ValueToString(object value)
    {
        // Преобразуем аномальные типы.
        var castedValue = value switch
        {
            null                          => string.Empty,
            IEnumerable<byte> typedValue => PrincipalInfoProvider.BinarySidToStringSid(typedValue),
            _                             => value.ToString() ?? string.Empty
        };

        return castedValue;
    }

    #region Сериализация/десериализация в xml формат

    private XmlWriter MakeXmlWriter(TextWriter writer)
    {
        Guard.ArgumentIsNotNull(writer);
        var xmlSettings = new XmlWriterSettings
        {
            Indent = true, OmitXmlDeclaration = true, IndentChars = "    ",
        };
        return XmlWriter.Create(writer, xmlSettings);
    }

    private IEnumerable<HeuristicExclusions> ReadXml(XElement rootElement)
    {
        Guard.ArgumentIsNotNull(rootElement);

        // A root other than propertiesmap yields no exclusions instead of an error.
        if (rootElement.Name != RootTag)
        {
            return Enumerable.Empty<HeuristicExclusions>();
        }

        // Inverted mapping, XML name to PropertyInfo, used by ReadExclusion for each property
        // element.
        IDictionary<string, PropertyInfo> propertiesMapping = this._properties
            .Select(p => new { property = p, name = this._propertiesMapping.GetValueOrDefault(p.Name) })
            .Where(p => p.name != null)
            .ToDictionary(p => p.name!, p => p.property);

        // Each key yields a holder with one exclusion, keys without a heuristic ID come back null
        // and are dropped, and GroupBy merges by ID in order of first appearance: keys with IDs 5,
        // 7, 5 give heuristic 5 with two exclusions, then 7 with one.
        return this.ReadKeys(rootElement)
            .Select(e => this.ReadExclusion(e, propertiesMapping))
            .Where(e => e != null)
            .GroupBy(exc => exc!.HeuristicId, exc => exc!.Exclusions!)
            .Select(g => new HeuristicExclusions
            {
                HeuristicId = g.Key,
                Exclusions = g.SelectMany(exc => exc).ToList()
            });
    }

    private IEnumerable<XElement> ReadKeys(XElement rootElement)
    {
        Guard.ArgumentIsNotNull(rootElement);

        // Only the first key child named exclusionsList is used; the unique_id element next to it
        // is not a key and is ignored.
        var listRoot = rootElement.Elements()
            .FirstOrDefault(
                e => e.Name == KeyTag &&
                        e.Attributes().Any(a => a.Name == NameAttribute && a.Value == ListPropertyName));

        // Descendants rather than Elements, so named key elements at any depth below the list key
        // are read as exclusions.
        IEnumerable<XElement>? exclusionsWithId = listRoot?
            .Descendants()
            .Where(e => e.Name == KeyTag && e.Attributes().Any(a => a.Name == NameAttribute));

        if (exclusionsWithId is null)
        {
            this.Tracer.TraceWarning("Xml not contain keys elements.");
            return Enumerable.Empty<XElement>();
        }

        return exclusionsWithId;
    }

    private HeuristicExclusions? ReadExclusion(
        XElement element, IDictionary<string, PropertyInfo> propertiesMapping)
    {
        Guard.ArgumentIsNotNull(element);
        Guard.ArgumentIsNotNull(propertiesMapping);

        // Children lacking a non-blank name attribute are skipped; the element's local name
        // supplies the type tag.
        var values =
            element.Elements()
                .Select(e =>
                    new
                    {
                        propertyName = e.Attributes().FirstOrDefault(a => a.Name == NameAttribute)?.Value,
                        type = e.Name.LocalName,
                        value = e.Value
                    })
                .Where(p => !string.IsNullOrWhiteSpace(p.propertyName));

        var exclusion = new HeuristicExclusion();
        var exclusionWithHeuristic = new HeuristicExclusions
        {
            Exclusions = new[] { exclusion }
        };

        foreach (var property in values)
        {
            // Names absent from the mapping and other than heurisicID are ignored without error.
            PropertyInfo? propertyInfo = propertiesMapping.GetValueOrDefault(property.propertyName!);
            if (property.propertyName == HeurisicIdPropertyName)
            {
                // Parsed with invariant Number style regardless of its tag, so "1,000" gives 1000;
                // non-numeric text throws.
                exclusionWithHeuristic.HeuristicId = uint.Parse(property.value, System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            else if (propertyInfo is not null)
            {
                // Conversion follows the element's type tag, not the property's declared type.
                object parsedValue = this.ParseValue(property.type, property.value);
                this.SetPropertyValue(propertyInfo, exclusion, parsedValue);
            }
        }

        // A missing heurisicID or an explicit 0 both drop this key with a warning.
        if (exclusionWithHeuristic.HeuristicId == 0)
        {
            var name = element.Attributes()
                .FirstOrDefault(a => a.Name == NameAttribute)?.Value ?? string.Empty;

            this.Tracer.TraceWarning($"Missing {UniqueIdPropertyName} property in key with name=\"{name}\"");
            return null;
        }

        return exclusionWithHeuristic;
    }

    private object ParseValue(string typeTag, string value)
    {
        Guard.ArgumentIsNotNull(typeTag);
        Guard.ArgumentIsNotNull(value);

        // tDWORD text goes through Convert.ToUInt32 with the current culture; an unknown tag
        // throws and aborts enumeration of the whole result.
        return typeTag switch
        {
            NumberTypeTag => Convert.ToUInt32(value),
            StringTypeTag => value,
            _ => throw new UnexpectedValueException(typeTag)
        };
    }

    private void SetPropertyValue(PropertyInfo propertyInfo, HeuristicExclusion exclusion, object value)
    {
        Guard.ArgumentIsNotNull(propertyInfo);
        Guard.ArgumentIsNotNull(exclusion);
        Guard.ArgumentIsNotNull(value);

        // Обработка массивов байтов.
        if (propertyInfo.Name == nameof(HeuristicExclusion.UserSid))
        {
            var bytes = PrincipalInfoProvider.StringSidToBinarySid(value as string ?? string.Empty);
            exclusion.UserSid.AddRange(bytes);
        }
        else
        {
            // The parsed value must fit the property's type; a tDWORD element for a string
            // property makes SetValue throw.
            propertyInfo.SetValue(exclusion, value);
        }
    }

    private string GetTagByType(Type type)
    {
        Guard.ArgumentIsNotNull(type);

        // Matching is by simple type name, checked before the byte-sequence test.
        switch (type.Name)
        {
            case nameof(UInt32): return NumberTypeTag;
            case nameof(String): return StringTypeTag;
        }

        if (typeof(IEnumerable<byte>).IsAssignableFrom(type))
        {
            return StringTypeTag;
        }

        // Any other type, such as int or bool, aborts serialization.
        throw new ArgumentOutOfRangeException($"Type {type.FullName} not supported.");
    }

    #endregion
}
