using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	/// <summary>
	/// Модель описывающая свойство лицензии типа "Строка"
	/// </summary>
	public sealed class StringLicensePropertyInfo : BaseLicensePropertyInfo
	{
		/// <param name="property">Описываемое свойство</param>
		/// <param name="value">Значение свойства</param>
		public StringLicensePropertyInfo(LicenseProperty property, string value) : base(property, value)
		{
		}
	}
}
