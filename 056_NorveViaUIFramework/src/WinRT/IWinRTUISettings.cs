using System;
using System.Windows.Media;

namespace NorveVia.UI.Framework.WinRT
{
    /// <summary>
    /// The user's Windows display settings: text scale, system colours, animations.
    /// </summary>
    public interface IWinRTUISettings
    {
        event EventHandler TextScaleFactorChanged;

        event EventHandler ColorValuesChanged;

        /// <summary>
        /// Whether the system has these settings (Windows 10 or later).
        /// </summary>
        bool IsAvailable { get; }

        double TextScaleFactor { get; }

        Color? GetColorValue(WinRTUIColorType colorType);

        bool AnimationsEnabled { get; }
    }

    /// <summary>
    /// The system colours of <see cref="IWinRTUISettings.GetColorValue"/>.
    /// </summary>
    public enum WinRTUIColorType
    {
        Background,
        Foreground,
        Accent
    }
}
