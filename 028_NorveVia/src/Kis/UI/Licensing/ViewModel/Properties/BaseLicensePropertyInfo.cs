using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	/// <summary>
	/// Базовый класс для моделей описывающих свойства лицензии
	/// </summary>
	public abstract class BaseLicensePropertyInfo : BaseViewModel
	{
		/// <param name="property">Описываемое свойство</param>
		/// <param name="value">Значение свойства</param>
		protected BaseLicensePropertyInfo(LicenseProperty property, object value)
		{
			// Both properties are set only here and never change, so no change notification is
			// needed.
			Property = property;
			// Value is stored as object, so int and DateTime values are boxed; only the derived
			// constructor decides which type it holds.
			Value = value;
		}

		/// <summary>
		/// Описываемое свойство
		/// </summary>
		public LicenseProperty Property { get; private set; }


		/// <summary>
		/// Значение свойства
		/// </summary>
		public object Value { get; private set; }
	}
}
