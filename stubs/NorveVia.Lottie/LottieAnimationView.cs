// Stand-in for the Lottie renderer's animation view: written from this project's callers; the renderer is not here, so nothing is drawn.
using System;
using System.Windows;

namespace NorveVia.Lottie
{
    /// <summary>
    /// The element that plays a Lottie animation. This stand-in takes the calls 002's behaviours make and draws
    /// nothing: it has no animation to scale or to let go of.
    /// </summary>
    public class LottieAnimationView : FrameworkElement, IDisposable
    {
        public void OnDpiChanged(double scaleX, double scaleY)
        {
        }

        public void Dispose()
        {
        }
    }
}
