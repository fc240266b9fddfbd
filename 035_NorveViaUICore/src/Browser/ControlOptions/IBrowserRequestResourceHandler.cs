/*
 * A handler that tests whether it applies to a URI and asynchronously answers a browser resource
 * request; the nullable result allows no response.
 */
using System;
using System.Threading.Tasks;

namespace NorveVia.UI.Core.Browser.ControlOptions;

public interface IBrowserRequestResourceHandler
{
    bool IsApplicable(Uri uri);

    Task<BrowserResourceResponse?> ProcessAsync(BrowserResourceRequest request);
}
