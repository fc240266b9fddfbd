/*
 * Localizer option whose Apply returns its input unchanged, for example "Plan" stays "Plan".
 */
namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions
{
    using System;
    using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

    public class LocSubscriptionOption : IStringLocalizerOption
    {
        public String Apply(String value)
        {
            return value;
        }
    }
}
