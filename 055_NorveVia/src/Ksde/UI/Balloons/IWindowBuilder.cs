/*
 * Builds the WPF Window for a balloon from its view model and view information.
 */
using System.Windows;

namespace NorveVia.Ksde.UI.Balloons
{
    public interface IWindowBuilder
    {
        Window GetBalloonWindow(BalloonViewModel balloonViewModel, BalloonViewInfo balloonView);
    }
}
