/*
 * Option that leaves strings unchanged; the string localizer checks for this type to enable
 * subscription-term lookup.
 */
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions
{
    public class LocSubscriptionOption : IStringLocalizerOption
    {
        public string Apply(string value)
        {
            return value;
        }
    }
}
