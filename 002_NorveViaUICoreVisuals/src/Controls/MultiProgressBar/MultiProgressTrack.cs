namespace NorveVia.UI.Core.Visuals.Controls.MultiProgressBar
{
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// One track of a multi-segment progress bar: Value is the share of the range the track fills.
    /// </summary>
    public class MultiProgressTrack : RangeBase
    {
    }
}
