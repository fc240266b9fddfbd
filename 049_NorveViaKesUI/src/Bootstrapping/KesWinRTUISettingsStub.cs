using System;
using System.Windows.Media;
using NorveVia.UI.Framework.WinRT;

namespace NorveVia.Kes.UI.Bootstrapping
{
    /// <summary>
    /// Windows display settings that KES does not follow: reported as unavailable, text scale 1.0,
    /// no system colours, animations on. Neither event is raised.
    /// </summary>
    sealed class KesWinRTUISettingsStub : IWinRTUISettings
    {
        public event EventHandler TextScaleFactorChanged { add { } remove { } }

        public event EventHandler ColorValuesChanged { add { } remove { } }

        public bool IsAvailable => false;

        public double TextScaleFactor => 1.0;

        public Color? GetColorValue(WinRTUIColorType colorType) => null;

        public bool AnimationsEnabled => true;
    }
}
