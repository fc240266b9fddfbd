using NorveVia.Kis.UI.Actors;

namespace NorveVia.Kis.UI.Services.Scan
{
    /// <summary>
    /// A scan task that also posts its progress to subscribed actors (ScanTaskBaseEx).
    /// </summary>
    public interface IPublisherScanTask : IScanTask, IPublisher
    {
    }
}
