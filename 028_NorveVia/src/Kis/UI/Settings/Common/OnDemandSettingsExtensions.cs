/*
 * Translates between the three-step SettingsSecurityLevel and the numeric emulator fields of
 * OnDemandSettings. Heuristics are switched on or off through two flags together. A level is
 * written as an emulator and script-emulator pair, but it is read back from the emulator value
 * alone. Each method taking settings guards against null.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.Common
{
	public static class OnDemandSettingsExtensions
	{
		/// <summary>
		/// Including emulator to script execution emulator
		/// </summary>
		public static void EnableHeuristic(this OnDemandSettings settings, bool enable)
		{
			Guard.ArgumentIsNotNull(settings);

			settings.EmulEnable = enable;
			settings.EmulScriptEnable = enable;
		}

		/// <summary>
		/// Only EmulValue is consulted; EmulScriptValue plays no part. Values other than 1, 3 and
		/// 10 throw UnexpectedValueException, so a stored 5 fails here.
		/// </summary>
		public static SettingsSecurityLevel GetSettingsSecurityLevelFromEmulatorValue(this OnDemandSettings settings)
		{
			Guard.ArgumentIsNotNull(settings);

			var emulatorValue = (EmulatorLevel)settings.EmulValue;
			return emulatorValue switch
			{
				EmulatorLevel.Low => SettingsSecurityLevel.Low,
				EmulatorLevel.Medium => SettingsSecurityLevel.Default,
				EmulatorLevel.High => SettingsSecurityLevel.High,
				_ => throw new UnexpectedValueException(emulatorValue),
			};
		}

		public static void SetHeuristicLevel(this OnDemandSettings settings, SettingsSecurityLevel level)
		{
			Guard.ArgumentIsNotNull(settings);

			var (emulatorValue, scriptEmulatorValue) = GetHeuristicMapping(level);

			settings.EmulValue = emulatorValue;
			settings.EmulScriptValue = scriptEmulatorValue;
		}

		/// <summary>
		/// Default yields (3, 3) and High yields (10, 5). Levels outside the three cases throw.
		/// </summary>
		public static (uint emulatorValue, uint emulatorScriptValue) GetHeuristicMapping(SettingsSecurityLevel level)
		{
			return level switch
			{
				SettingsSecurityLevel.Low => ((uint) EmulatorLevel.Low, (uint) ScriptEmulatorLevel.Light),
				SettingsSecurityLevel.Default => ((uint) EmulatorLevel.Medium, (uint) ScriptEmulatorLevel.Normal),
				SettingsSecurityLevel.High => ((uint) EmulatorLevel.High, (uint) ScriptEmulatorLevel.Deep),
				_ => throw new UnexpectedValueException(level),
			};
		}

		/// <summary>
		/// The mapping round-trips through EmulValue: SetHeuristicLevel(High) stores 10, and 10
		/// reads back as High.
		/// </summary>
		private enum EmulatorLevel : int
		{
			Low = 1,
			Medium = 3,
			High = 10
		}

		private enum ScriptEmulatorLevel : int
		{
			Light = 1,
			Normal = 3,
			Deep = 5
		}
	}
}
