/*
 * Reports WinRT UI settings as unavailable with fixed defaults: unscaled text, no color values and
 * animations on; neither change event is raised here.
 */
using NorveVia.UI.Framework.WinRT;
using System;
using System.Windows.Media;

namespace NorveVia.Kart.UI.Services
{
	internal sealed class KartWinRTUISettings : IWinRTUISettings
	{
		public event EventHandler? TextScaleFactorChanged;
		public event EventHandler? ColorValuesChanged;

		public bool IsAvailable => false;
		public double TextScaleFactor => 1.0;

		public Color? GetColorValue(WinRTUIColorType colorType)
			=> null;

		public bool AnimationsEnabled => true;
	}
}
