/*
 * Returns one shared HTML-document icon for every site, loading it lazily on first use and caching
 * the result, including a null after a failed load.
 */
using System;
using System.Windows.Media;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet
{
    public class WebSiteIcon
    {
        public static ImageSource GetIcon(string url)
        {
            // The url is not used; every caller gets the same cached image.
            return DefaultIcon.Value;
        }

        private static ImageSource GetDefaultIcon()
        {
            try
            {
                return IconRetriever.GetHtmlDocumentIcon();
            }
            catch (Exception ex)
            {
                // The failure is reported and null is returned, and Lazy caches that null, so the
                // load is not retried.
                ExceptionPolicy.ProcessExceptionInService(ex, "Failed to get default icon for html documents.");
            }

            return null;
        }

        /// <summary>
        /// Lazy's default thread-safe mode creates the icon only once even when background tasks
        /// building site lists call GetIcon at the same time.
        /// </summary>
        private static readonly Lazy<ImageSource> DefaultIcon = new Lazy<ImageSource>(() => GetDefaultIcon());
    }
}
