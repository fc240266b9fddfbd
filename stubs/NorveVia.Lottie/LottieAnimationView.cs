// Stand-in for the Lottie renderer's animation view: written from this project's callers; the renderer is not here, so nothing is drawn.
using System;
using System.Windows;

namespace NorveVia.Lottie
{
    /// <summary>
    /// The element that plays a Lottie animation. This stand-in keeps the callers' contract: it takes the
    /// scaling of its window and lets go of its animation on Dispose; it draws nothing.
    /// </summary>
    public class LottieAnimationView : FrameworkElement, IDisposable
    {
        public double DpiScaleX { get; private set; } = 1d;

        public double DpiScaleY { get; private set; } = 1d;

        public bool IsDisposed { get; private set; }

        public void OnDpiChanged(double scaleX, double scaleY)
        {
            DpiScaleX = scaleX;
            DpiScaleY = scaleY;
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
