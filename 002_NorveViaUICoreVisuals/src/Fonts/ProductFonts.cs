/*
 * Picks one UI font family, lazily and once per process, from a fixed preference list. A family
 * qualifies when it is installed under that exact name, System.Drawing reports regular, bold and
 * italic styles for it, and WPF can load a glyph typeface for it. If no family passes, Guard.Fail
 * reports both the checked list and the installed families, and null is returned if that call
 * comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Visuals.Fonts
{
    public static class ProductFonts
    {
        /// <summary>
        /// The first read runs GetAvailableFontFamily through the Lazy, and later reads reuse the
        /// stored name.
        /// </summary>
        public static string AvailableFontFamily => LazyAvailableFontFamily.Value;

        private static string GetAvailableFontFamily()
        {
            var installedFonts = System.Drawing.FontFamily.Families;
            var requiredFontStyles = new[] { System.Drawing.FontStyle.Regular, System.Drawing.FontStyle.Bold, System.Drawing.FontStyle.Italic };

            var availableFontFamily = GetFontFamilies().FirstOrDefault(family =>
            {
                // The match uses exact, case-sensitive equality, so "segoe ui" would not match
                // "Segoe UI".
                var installedFont = installedFonts.FirstOrDefault(o => o.Name == family);
                if (installedFont == null)
                    return false;

                // All three styles are required, so a family without italic is skipped even if it
                // renders correctly.
                if (!requiredFontStyles.All(installedFont.IsStyleAvailable))
                    return false;

                // The WPF check runs last, only for families that passed the cheaper
                // System.Drawing checks.
                return CheckFont(family);
            });

            if (availableFontFamily == null)
            {
                Guard.Fail("There is no available font family for use, checked font families list: {0}. Installed Fonts: {1}", string.Join(", ", GetFontFamilies()), string.Join(", ", installedFonts.Select(o => o.Name)));
            }

            return availableFontFamily;
        }

        /// <summary>
        /// The order sets the preference; the last two entries come from the system and may repeat
        /// earlier names, which are then simply checked again.
        /// </summary>
        private static IEnumerable<string> GetFontFamilies()
        {
            yield return "Daldario Sans";
            yield return "Segoe UI";
            yield return "Tahoma";
            yield return "Verdana";
            yield return "Microsoft Sans Serif";
            yield return System.Drawing.FontFamily.GenericSansSerif.Name;
            yield return SystemFonts.MessageFontFamily.Source;
        }

        static bool CheckFont(string family)
        {
            Guard.ArgumentIsNotNullOrEmpty(family);

            Tracer.TraceInformation($"Try to use font: {family}");

            FontFamily fontFamily = new FontFamily(family);
            Typeface typeface = new Typeface(fontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);

            // A false result means WPF could not produce a glyph typeface for the family, so it is
            // treated as broken.
            if (!typeface.TryGetGlyphTypeface(out var _))
            {
                Tracer.TraceWarning($"Font is broken: {family}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The Lazy is declared before Tracer, but its factory runs only on the first read, by
        /// which time Tracer has already been initialized.
        /// </summary>
        static readonly Lazy<string> LazyAvailableFontFamily = new Lazy<string>(GetAvailableFontFamily);

        static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Bootstrapping);
    }
}
