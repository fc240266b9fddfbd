/*
 * Reports whether a window's runtime type itself declares a PreloadAttribute; passing false skips
 * attributes inherited from base classes.
 */
using System.Linq;
using System.Windows;
using NorveVia.UI.Core.Performance;

namespace NorveVia.UI.Core.Extensions
{
    public static class WindowExtensions
    {
        public static bool IsPreloaded(this Window window)
        {
            return window.GetType()
                         .GetCustomAttributes(false)
                         .OfType<PreloadAttribute>()
                         .Any();
        }
    }
}
