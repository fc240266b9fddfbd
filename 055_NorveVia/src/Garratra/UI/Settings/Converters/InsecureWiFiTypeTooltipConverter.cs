/*
 * Turns an insecure Wi-Fi type model into a localized tooltip looked up in the Settings scope by
 * the model's enum value, or into an empty string when the model has no tooltip.
 */
using System.Windows;

using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.Ksde.UI.Settings.ViewModel;

namespace NorveVia.Ksde.UI.Settings.Converters;

/// <summary>
/// Превращает <see cref="InsecureWiFiTypeModel"/> в всплывающую подсказку
/// </summary>
public sealed class InsecureWiFiTypeTooltipConverter: ResourceConverterExtension
{
    private const string LocalizationPrefix = "InsecureWiFiType_Tooltip_";
    private const string LocalizationScope = "Settings";

    /// <inheritdoc />
    protected override object Convert(object key)
    {
        // Any other input yields UnsetValue, so WPF falls back to the binding's fallback or
        // default value.
        if (key is not InsecureWiFiTypeModel insecureWiFiType)
            return DependencyProperty.UnsetValue;

        // ToString("G") gives the enum member's name, so the resource key is the prefix followed
        // by that name.
        return insecureWiFiType.HasTooltip ? new LocExtension(LocalizationPrefix + insecureWiFiType.Weakness.ToString("G"), LocalizationScope) : string.Empty;
    }
}
