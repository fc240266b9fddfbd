using System.Windows.Input;
using NorveVia.UI.Framework.IoC.Attributes;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	///     Provides info about keyboard
	/// </summary>
	public sealed class NativeKeyboard : INativeKeyboard
	{
		/// <summary>
		///     IsKeyDown
		/// </summary>
		public bool IsKeyDown(Key key)
		{
			// Passes straight to the static WPF Keyboard class, so callers can depend on
			// INativeKeyboard instead of the static class.
			return Keyboard.IsKeyDown( key );
		}

		/// <summary>
		///     Returns wherever key toggled
		/// </summary>
		public bool IsKeyToggled(Key key)
		{
			return Keyboard.IsKeyToggled(key);
		}
	}
}
