/*
 * A LocExtension whose every constructor passes key and scope to the base, then sets Option to a
 * LocOption wrapping a new LocSubscriptionOption. Because that option's Apply returns values
 * unchanged, the extension resolves text the same way as its base, apart from whatever the base
 * does with the option.
 */
namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions
{
    using System;
    using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

    public sealed class LocSubscriptionExtension : LocExtension
    {
        /// <summary>
        /// Chains to the key constructor with an empty key.
        /// </summary>
        public LocSubscriptionExtension()
            : this(String.Empty)
        {
            this.Option = new LocOption(new LocSubscriptionOption());
        }

        public LocSubscriptionExtension(String key)
            : base(key)
        {
            this.Option = new LocOption(new LocSubscriptionOption());
        }

        /// <summary>
        /// Option is assigned after the base constructor has run, so it replaces any option the
        /// base set.
        /// </summary>
        public LocSubscriptionExtension(String key, String scope)
            : base(key, scope)
        {
            this.Option = new LocOption(new LocSubscriptionOption());
        }
    }
}
