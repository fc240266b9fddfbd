/*
 * Exposes context-scan settings through the compatibility layer but refuses enable and disable:
 * both Enabled accessors throw, and IEnableable reports enabling as unsupported.
 */
namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer
{
	using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;
	using NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer;
	using NorveVia.UI.Platform.Services.Settings;
	using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
	using System;

	public sealed class ContextScanSettings :
		CompatibilityLayerSettings<Settings>,
		IEnableable
	{
		public override bool Enabled
		{
			get => throw new NotSupportedException();
			set => throw new NotSupportedException();
		}

		/// <summary>
		/// Explicit implementation, so this false flag is reachable only through an IEnableable
		/// reference.
		/// </summary>
		bool IEnableable.IsEnableSupported => false;
	}
}
