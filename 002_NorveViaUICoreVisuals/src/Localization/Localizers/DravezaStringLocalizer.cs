/*
 * Looks up localized strings for a scope through the localized resource provider and then
 * post-processes them. A LocSubscriptionOption passed as the option turns on subscription-term
 * support in the lookup. Any option is then applied to the found string, and the result is
 * HTML-decoded when it holds an ampersand. Callback-based parameter resolution is not offered and
 * throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Visuals.Extensions;
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    public sealed class DravezaStringLocalizer
        : DravezaLocalizerBase
        , IKisStringLocalizer
    {
        public DravezaStringLocalizer(ScopeMetainfo scopeMetaInfo)
            : base(scopeMetaInfo)
        {
        }

        public string? GetString(string key, IStringLocalizerOption? option)
        {
            // The option steers the lookup itself as well as the later adjustment.
            var innerString = LocalizedResourcesProvider.GetResourceString(key, ScopeInfo.Scope, ShouldSupportSubscriptionTerm(option));
            return AdjustResourceString(innerString, option);
        }

        public string? GetString(string key, IDictionary<string, object>? keyParams, IStringLocalizerOption? option)
        {
            var innerString = LocalizedResourcesProvider.GetResourceStringWithParam(key, ScopeInfo.Scope, keyParams, ShouldSupportSubscriptionTerm(option));
            return AdjustResourceString(innerString, option);
        }

        public string GetString(string key, Func<string, object> resolveParamCallback, IStringLocalizerOption? option)
        {
            throw new NotSupportedException();
        }

        public override bool ContainsKey(string key)
        {
            // The single-argument form always checks without subscription-term support.
            return LocalizedResourcesProvider.ContainsKey(key, ScopeInfo.Scope, false);
        }

        public bool ContainsKey(string key, bool shouldSupportSubscriptionTerm)
        {
            return LocalizedResourcesProvider.ContainsKey(key, ScopeInfo.Scope, shouldSupportSubscriptionTerm);
        }

        /// <summary>
        /// Only the type matters here, since LocSubscriptionOption returns the string unchanged
        /// from Apply.
        /// </summary>
        private static bool ShouldSupportSubscriptionTerm(IStringLocalizerOption? option) => option is LocSubscriptionOption;

        private static string? AdjustResourceString(string? resourceString, IStringLocalizerOption? option)
        {
            // The option runs before decoding, so it sees entities still encoded. A null option
            // leaves the string as found.
            if (option != null)
                resourceString = option.Apply(resourceString);

            // Decoding is skipped for strings without '&', since an entity needs one; e.g. "A
            // &amp; B" becomes "A & B".
            if (resourceString is not null && resourceString.IndexOf('&') >= 0)
                resourceString = resourceString.HtmlDecode();

            return resourceString;
        }
    }
}
