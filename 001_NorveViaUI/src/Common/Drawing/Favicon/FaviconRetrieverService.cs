/*
 * Starts favicon downloads for a domain in the background and returns the listener at once. Each
 * request is queued on one shared TaskFactory built over a LimitedTaskScheduler created with a
 * limit of 1. The downloader's cancellation handle is then stored on the listener.
 */
using System;
using System.Windows.Media;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Visuals.Drawing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.ThirdParty.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Common.Drawing.Favicon
{
    public sealed class FaviconRetrieverService
    {
        public FaviconRetrieverService(IFaviconDownloader downloader)
        {
            Guard.ArgumentIsNotNull(downloader, nameof(downloader));
            _downloader = downloader;
        }

        public IFaviconDownloadListener RetrieveFaviconAsync(string domain, Action<ImageSource> valueCreatedCallback)
        {
            var retriever = new FaviconRetriever(domain, valueCreatedCallback);

            _taskFactory.StartNew(() =>
            {
                Trace.TraceInformation($"Requesting favicon for domain {domain}");

                retriever.Cancellation = 
                    _downloader.DownloadFaviconForDomain(domain, FaviconDownloadFlags.None, retriever);
            });
            // The listener is returned before the queued task runs, so its Cancellation may still
            // be null when the caller receives it.
            return retriever;
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Common");

        private readonly IFaviconDownloader _downloader;
        private readonly TaskFactory _taskFactory = new TaskFactory(new LimitedTaskScheduler(1));
    }
}
