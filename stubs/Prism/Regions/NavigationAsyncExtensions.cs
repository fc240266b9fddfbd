// Stand-in for Prism's navigation shortcuts: written from this project's callers; the real library is not served here.
using System;

namespace Prism.Regions
{
    public static class NavigationAsyncExtensions
    {
        /// <summary>
        /// Navigates without waiting for the result.
        /// </summary>
        public static void RequestNavigate(this INavigateAsync navigation, Uri target)
        {
            if (navigation == null)
                throw new ArgumentNullException(nameof(navigation));

            navigation.RequestNavigate(target, _ => { });
        }
    }
}
