using System;
using NorveVia.UI.Framework.UiKit.Localization;

namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// These checks read DisplayCulture. LanguageTag checks match any region of a language, while Name
/// checks need the exact culture name.
/// </summary>
public static class CurrentLocale
{
    /// <summary>
    /// Check whether current LocalizationManager cultureName is ru culture
    /// </summary>
    public static bool IsRu()
    {
        return CultureLanguageTageEquals("ru");
    }

    /// <summary>
    /// Check whether current LocalizationManager cultureName is zh-Hans culture
    /// </summary>
    public static bool IsChinese()
    {
        return CultureLanguageTageEquals("zh-Hans");
    }

    /// <summary>
    /// Check whether current LocalizationManager cultureName is en culture
    /// </summary>
    public static bool IsEn()
    {
        return CultureLanguageTageEquals("en");
    }

    /// <summary>
    /// Check whether current LocalizationManager cultureName is ru-RU culture
    /// </summary>
    public static bool IsRuRu()
    {
        return CultureNameEquals("ru-RU");
    }

    /// <summary>
    /// Check whether current LocalizationManager cultureName is ru-BY culture
    /// </summary>
    public static bool IsRuBy()
    {
        return CultureNameEquals("ru-BY");
    }
    
    /// <summary>
    /// Check whether current LocalizationManager cultureName is ru-UN culture
    /// </summary>
    public static bool IsRuUn()
    {
        return CultureNameEquals("ru-UN");
    }

    /// <summary>
    /// Check whether current LocalizationManager cultureName is en-IN culture
    /// </summary>
    public static bool IsEnIn()
    {
        return CultureNameEquals("en-IN");
    }

    /// <summary>
    /// Check whether VPN can be shown depending on current LocalizationManager cultureName
    /// </summary>
    public static bool IsVpnSuitable()
    {
        // VPN is hidden for ru-RU, ru-BY, en-IN and any zh-Hans culture. Plain ru, ru-UN and other
        // cultures allow it.
        return !IsRuRu() && !IsRuBy() && !IsChinese() && !IsEnIn();
    }

    private static bool CultureNameEquals(string locale)
    {
        // don't use LocalizationManager.CultureName, because it's reverted localization!
        return LocalizationManager.DisplayCulture.CultureInfo.Name.Equals(locale, StringComparison.OrdinalIgnoreCase);
    }

    private static bool CultureLanguageTageEquals(string locale)
    {
        return LocalizationManager.DisplayCulture.LanguageTag.Equals(locale, StringComparison.OrdinalIgnoreCase);
    }
}
