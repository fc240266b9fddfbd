/*
 * Reads the current and supported locales, tells whether the user may switch localization, and
 * sets a locale.
 */
using System.Collections.Generic;

namespace NorveVia.UI.Core.Locale;

public interface IProductLocaleManagerProxy
{
    string GetLocale();

    IEnumerable<string> GetSupportedLocales();

    bool CanUserSwitchLocalization();

    void UpdateLocale(string locale);
}
