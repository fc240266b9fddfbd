using System.Windows;

using NorveVia.UI.Core.Localization.Localizers;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;

/// <summary>
/// Represents a markup extension to load a localized string resource,
/// converting an enum to a string resource key.
/// </summary>
public sealed class LocFromEnumExtension : ResFromSourceExtension
{
    /// <inheritdoc/>
    public override object GetResource(object key)
    {
        // Prefix defaults to empty, but Scope has no default, so Scope must be set in markup or
        // this guard fails.
        Guard.ArgumentIsNotNull(Prefix);
        Guard.ArgumentIsNotNull(Scope);
        // Param and ParamsCollection are exclusive. If both still arrive, Param is assigned last
        // and wins.
        Guard.Assert(
            ParamsCollection == null || Param == null,
            $"ParamsCollection and Param could not be specified together, key={key}");

        // A null key, or an empty one unless AllowEmptyKey is set, shows the shared "Empty" string
        // from the Common scope instead of failing.
        if (key == null)
        {
            return GetEmptyValue();
        }

        var stringKey = key.ToString();
        if (!AllowEmptyKey && string.IsNullOrEmpty(stringKey))
        {
            return GetEmptyValue();
        }

        // Options are looked up by the original key object, so collection keys must equal the enum
        // value itself, not its string.
        var locOptions = GetLocalizationOptions(key); // the localization options for a certain key
        // For example, Prefix "Status_", key Active and Postfix "_Text" give "Status_Active_Text"
        // before AdjustKey may change it.
        var fullKey = Prefix + stringKey + Postfix;
        locOptions.AdjustKey(ref fullKey);
        var suppressMissingResourceTrace = (locOptions == StringLocalizationOptions.NoLogs);
        // Fallback is only consulted when it is set. For NoLogs keys, this existence check also
        // suppresses the missing-resource trace.
        if (Fallback != null
            && !LocalizedResourcesProvider.ContainsKey(fullKey, Scope, suppressMissingResourceTrace))
        {
            return Fallback;
        }

        var extension = new LocExtension(fullKey)
        {
            Scope = Scope
        };

        // NoLogs replaces the plain extension so that the key is resolved with the subscription
        // option.
        if (locOptions == StringLocalizationOptions.NoLogs)
        {
            extension = new LocSubscriptionExtension(fullKey)
            {
                Scope = Scope
            };
        }

        if (ParamsCollection != null)
        {
            extension.Params = ParamsCollection;
        }

        if (Param != null)
        {
            extension.Params = new LocParameterCollection { Param };
        }

        return extension;
    }

    private StringLocalizationOptions GetLocalizationOptions(object key) =>
        LocalizationOptionsCollection.TryGetValue(key, out var value) ? value.Options : LocalizationOptions;

    private static LocExtension GetEmptyValue() => new LocExtension("Empty", "Common");

    /// <summary>
    /// The scope of the key (for instance, UserAccount).
    /// </summary>
    /// <remarks>
    /// If empty, resources will be searched in the current form hierarchy.
    /// </remarks>
    public string Scope { get; set; }

    /// <summary>
    /// A prefix to be added to the converted key.
    /// </summary>
    public string Prefix { get; set; } = string.Empty;

    /// <summary>
    /// A postfix to be added to the converted key.
    /// </summary>
    public string Postfix { get; set; } = string.Empty;

    /// <summary>
    /// The string localization options.
    /// </summary>
    /// <remarks>
    /// Specify "NoLogs" if the last part of the string contains a whole URL that can contain
    /// private data, such as domain names.
    /// </remarks>
    public StringLocalizationOptions LocalizationOptions { get; set; } = StringLocalizationOptions.None;

    /// <summary>
    /// Defines a single option to use on the converter input value.
    /// </summary>
    /// <remarks>
    /// The value cannot be specified with <see cref="ParamsCollection"/> property.
    /// </remarks>
    public LocParameter? Param { get; set; }

    /// <summary>
    /// Defines options to use on the converter input value.
    /// </summary>
    /// <remarks>
    /// The value cannot be specified with <see cref="Param"/> property.
    /// </remarks>
    public LocParameterCollection? ParamsCollection { get; set; }

    /// <summary>
    /// The property to specify resource keys having specific string localization options.
    /// The options specified via <see cref="LocalizationOptions"/> will be applied
    /// if the input key isn't present in this collection.
    /// </summary>
    public StringLocalizationOptionsCollection LocalizationOptionsCollection { get; set; } = new StringLocalizationOptionsCollection();

    /// <summary>
    /// Indicates that you can use an empty key and not raise warning.
    /// </summary>
    public bool AllowEmptyKey { get; set; }

    /// <summary>
    /// Resource to return if resource key is not found in resource dictionary.
    /// </summary>
    public LocExtension? Fallback { get; set; }
}

/// <summary>
/// A class containing a string localization option used when converting a key.
/// </summary>
public class CustomLocalizationOptions
{
    /// <summary>
    /// The string localization options to use.
    /// </summary>
    public StringLocalizationOptions Options { get; set; }
}

/// <summary>
/// Represents a collection of key-value pairs. The keys are object types in this collection. The
/// values are string localization options.
/// </summary>
public sealed class StringLocalizationOptionsCollection : Dictionary<object, CustomLocalizationOptions>;
