/*
 * Colour choices for a track in the multi-progress bar; Green is default.
 */
namespace NorveVia.UI.Core.Visuals.Controls.MultiProgressBar;

public enum ProgressTrackType
{
    Green,
    DarkGreen,
    Red,
    Gray,
    DarkGray
}
