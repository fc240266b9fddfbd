using NorveVia.UI.Core.Localization.Localizers;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions
{
    /// <summary>
    /// <para>Base markup extension which can be used for localizing enum values in UI.
    /// </para>
    /// </summary>
    /// <example>
    /// <para>
    /// In your xaml you can use smth like:
    /// <code>
    /// something="{dc:LocFromEnum UiTests\Engine\Common@SomeEnumValue}"
    /// something="{dc:LocFromEnum ViewModels\TryKis@SomeEnumValue,Prefix=EnLabel_}"
    /// something="{dc:LocFromEnum UiTests\Engine\Common@SomeEnumValue,Postfix=_PostfixTest}"
    /// something="{dc:LocFromEnum ViewModels\TryKis@SomeEnumValue,Param={dc:LocParam Key=_Subscription_Value},Prefix=EnLabel_}"
    /// something="{dc:LocFromEnum ViewModels\TryKis@SomeEnumValue,ParamsCollection={dc:LocParamCollection Value1=1},Prefix=EnLabel_}"
    /// something="{dc:LocFromEnum ViewModels\TryKis@SomeEnumValue,ParamsCollection={dc:LocParamCollection Params={dc:LocParam Key=_Subscription_Value}},Prefix=EnLabel_}"
    /// </code>
    /// </para>
    /// </example>
    public sealed class LocFromEnumExtension : ResFromSourceExtension
    {
        /// <summary>
        /// A namespace to use.
        /// </summary>
        public string Scope { get; set; }

        /// <summary>
        /// A string parameter for bind to the translation.
        /// </summary>
        public LocParameter Param { get; set; }

        /// <summary>
        /// A string parameters for bind to the translation.
        /// </summary>
        public LocParameterCollection ParamsCollection { get; set; }

        /// <summary>
        /// Allows to use an empty key by finding a translation.
        /// </summary>
        public bool AllowEmptyKey { get; set; }

        /// <summary>
        /// A key fallback extension to use when translation not found.
        /// </summary>
        public LocExtension Fallback { get; set; }

        /// <summary>
        /// <para>
        /// Gets a string value for the key with a specified option.
        /// </para>
        /// </summary>
        public StringLocalizationOptions LocalizationOptions { get; set; } = StringLocalizationOptions.None;

        /// <summary>
        /// <para>
        /// Prefix in resource dictionary.
        /// </para>
        /// </summary>
        public string Prefix { get; set; } = string.Empty;

        /// <summary>
        /// <para>
        /// Postfix in resource dictionary.
        /// </para>
        /// </summary>
        public string Postfix { get; set; } = string.Empty;

        /// <summary>
        /// Provides string resource by a given source data key or a fallback key after an option parameter was adjusted.
        /// </summary>
        /// <param name="key">A source data key. May be a null object.</param>
        /// <returns>A translation string resource for the key.</returns>
        public override object GetResource(object key)
        {
            // Prefix defaults to empty, so this guard fails only when Prefix is set to null. Scope
            // has no default and must be set in markup.
            Guard.ArgumentIsNotNull(Prefix);
            Guard.ArgumentIsNotNull(Scope);
            // Param and ParamsCollection are mutually exclusive. Param is wrapped into a one-item
            // collection below.
            Guard.Assert(ParamsCollection == null || Param == null, string.Format("ParamsCollection and Param could not be specified together, key={0}", key));

            if (key == null)
            {
                // A null key shows the "Empty" entry of the "Common" scope instead of a resource
                // lookup.
                return GetEmptyValue();
            }

            var keyContent = key.ToString();
            // With AllowEmptyKey set, an empty key still builds a resource key from Prefix and
            // Postfix alone.
            if (!AllowEmptyKey && string.IsNullOrEmpty(keyContent))
            {
                return GetEmptyValue();
            }

            // Example: enum value SomeEnumValue with Prefix "EnLabel_" gives
            // "EnLabel_SomeEnumValue".
            string resourceKey = Prefix + keyContent + Postfix;

            // The key is adjusted before the lookup below, so the existence check uses the final
            // key.
            LocalizationOptions.AdjustKey(ref resourceKey);

            // The key's existence is checked only when a Fallback is given. Without one, a
            // LocExtension is returned even for a missing key. The Fallback is returned as is,
            // without Param or ParamsCollection.
            if (Fallback != null && !GetStringLocalizer().ContainsKey(resourceKey))
            {
                return Fallback;
            }

            // The result is a LocExtension bound to Scope, not the translated text; parameters are
            // attached to it.
            var result = new LocExtension(resourceKey) { Scope = Scope };
            if (ParamsCollection != null)
            {
                result.Params = ParamsCollection;
            }
            if (Param != null)
            {
                result.Params = new LocParameterCollection { Param };
            }
            return result;
        }

        private IStringLocalizer GetStringLocalizer()
        {
            return LocalizationManager.GetLocalizer<IStringLocalizer>(Scope);
        }

        private static LocExtension GetEmptyValue() => new LocExtension("Empty", "Common");
    }
}
