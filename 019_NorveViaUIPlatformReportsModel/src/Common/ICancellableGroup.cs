/*
 * Marks a report group that holds a settable CancellationTokenSource.
 */
using System.Threading;

namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public interface ICancellableGroup
    {
        CancellationTokenSource CancellationTokenSource { get; set; }

    }

}
