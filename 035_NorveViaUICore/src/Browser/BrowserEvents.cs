/*
 * Passes the URI of a requested web resource to the WebResourceRequested subscribers, if there are
 * any.
 */
using System;
using JetBrains.Annotations;

namespace NorveVia.UI.Core.Browser
{
    public sealed class BrowserEvents
    {
        public event Action<Uri> WebResourceRequested;

        public void NotifyWebResourceRequested(Uri uri)
        {
            WebResourceRequested?.Invoke(uri);
        }
    }
}
