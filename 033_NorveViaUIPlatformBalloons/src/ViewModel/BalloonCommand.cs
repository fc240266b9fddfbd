/*
 * Pairs a display title with the command a balloon button runs.
 */
using System.Windows.Input;

namespace NorveVia.UI.Platform.Balloons.ViewModel;

public sealed class BalloonCommand
{
    public string Title { get; set; }

    public ICommand Command { get; set; }
}
