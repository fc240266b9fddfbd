/*
 * Adds a drop shadow's blur radius and shadow depth, so blur 5 and depth 3 give 8.
 */
using System.Windows.Media.Effects;

namespace NorveVia.UI.Framework.UiKit.Extensions.Internals
{
    internal static class DropShadowEffectExtensions
    {
        public static double GetShadowOffset(this DropShadowEffect shadow)
        {
            return shadow.BlurRadius + shadow.ShadowDepth;
        }
    }
}
