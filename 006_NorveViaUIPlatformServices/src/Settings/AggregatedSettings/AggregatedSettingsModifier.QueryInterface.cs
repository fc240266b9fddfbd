namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
	using System;

	internal partial class AggregatedSettingsModifier
	{
		/// <summary>
		/// The modifier is handed to the native settings applier as its callback; it answers for the
		/// interfaces it implements itself, as the other managed callbacks of this assembly do.
		/// </summary>
		public T QueryInterface<T>() => this is T result ? result : throw new NotSupportedException(typeof(T).FullName);
	}
}
