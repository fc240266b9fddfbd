/*
 * Supplies a fixed string where a localized lookup would go, because ProvideValue returns
 * ConstantValue directly instead of resolving anything.
 */
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using System;
using System.Windows.Markup;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions
{
    public class LocConstExtension : LocExtension
    {
        public static LocConstExtension FromString( string constantValue )
        {
            var constExtension = new LocConstExtension();
            // Key and Scope are cleared because ProvideValue never reads them, so the result
            // depends only on constantValue.
            constExtension.Key = string.Empty;
            constExtension.Scope = string.Empty;
            constExtension.ConstantValue = constantValue;

            return constExtension;
        }

        public String ConstantValue { get; set; }

        protected override Object ProvideValue()
        {
            return ConstantValue;
        }
    }
}
