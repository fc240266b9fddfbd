/*
 * Handles link clicks from an HTML block by handing the link to the URL-opening service passed in
 * at construction. A null URI is logged and ignored; otherwise the URI's string form and the item
 * go to the service along with an empty purchase scenario.
 */
using System;
using System.Collections.Generic;

using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Visuals.Controls.HtmlBlock;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.Services.Ipm
{
    public sealed class OpenUrlNavigation : IHtmlBlockNavigationCallback
    {
        /// <summary>
        /// Static, so every instance writes to the same tracer; it is used only for the null-URI
        /// case.
        /// </summary>
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("OpenUrlNavigation");

        #region Constructor

        public OpenUrlNavigation(IOpenUrlService openUrlService)
        {
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService, null, nameof(openUrlService));
        }

        #endregion

        #region IHtmlBlockNavigationCallback

        public void Navigate(Uri uri, string item)
        {
            // A null URI is dropped here so the service never receives it.
            if (uri == null)
            {
                _tracer.TraceInformation("Can't open url because uri parameter is null");
                return;
            }

            var url = uri.ToString();
            // No purchase applies to a plain link, so the shared empty scenario is passed, with no
            // extra parameters.
            _openUrlService.OpenUrl(url, item, EmptyPurchaseScenario.Instance, (Dictionary<string, object>)null);
        }

        #endregion

        #region Fields

        private readonly IOpenUrlService _openUrlService;

        #endregion
    }
}
