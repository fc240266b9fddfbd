using System;
using System.Windows;
using System.Windows.Media;
using Microsoft.Win32;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.UI.Framework.WinRT
{
    /// <summary>
    /// Reads the settings where Windows keeps them for the current user, and reports changes when
    /// Windows announces a change of user preferences.
    /// </summary>
    public sealed class WinRTUISettings : IWinRTUISettings
    {
        private const string AccessibilityKey = @"HKEY_CURRENT_USER\Software\Microsoft\Accessibility";
        private const string PersonalizeKey = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
        private const string DwmKey = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\DWM";

        public WinRTUISettings()
        {
            if (IsAvailable)
            {
                Microsoft.Win32.SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
            }
        }

        public event EventHandler TextScaleFactorChanged;

        public event EventHandler ColorValuesChanged;

        public bool IsAvailable => OperatingSystemInfo.IsWin10OrHigher;

        /// <summary>
        /// 1.0 for 100 %; Windows stores the percentage.
        /// </summary>
        public double TextScaleFactor => IsAvailable && Registry.GetValue(AccessibilityKey, "TextScaleFactor", null) is int percent && percent > 0 ? percent / 100.0 : 1.0;

        public bool AnimationsEnabled => SystemParameters.ClientAreaAnimation;

        public Color? GetColorValue(WinRTUIColorType colorType)
        {
            if (!IsAvailable)
            {
                return null;
            }

            switch (colorType)
            {
                case WinRTUIColorType.Accent:
                    // DWM keeps the accent colour as 0xAABBGGRR.
                    return Registry.GetValue(DwmKey, "AccentColor", null) is int abgr
                        ? Color.FromArgb((byte)(abgr >> 24), (byte)abgr, (byte)(abgr >> 8), (byte)(abgr >> 16))
                        : null;
                case WinRTUIColorType.Background:
                    return IsLightTheme() ? Colors.White : Colors.Black;
                case WinRTUIColorType.Foreground:
                    return IsLightTheme() ? Colors.Black : Colors.White;
                default:
                    return null;
            }
        }

        private static bool IsLightTheme() => !(Registry.GetValue(PersonalizeKey, "AppsUseLightTheme", 1) is int light) || light != 0;

        private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs args)
        {
            switch (args.Category)
            {
                case UserPreferenceCategory.Accessibility:
                    TextScaleFactorChanged?.Invoke(this, EventArgs.Empty);
                    break;
                case UserPreferenceCategory.General:
                case UserPreferenceCategory.Color:
                case UserPreferenceCategory.VisualStyle:
                    ColorValuesChanged?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }
    }
}
