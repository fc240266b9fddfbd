using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	/// <summary>
	/// Модель описывающая свойство лицензии типа "целое число"
	/// </summary>
	public sealed class IntLicensePropertyInfo : BaseLicensePropertyInfo
	{
		/// <param name="property">Описываемое свойство</param>
		/// <param name="value">Значение свойства</param>
		public IntLicensePropertyInfo(LicenseProperty property, int value) : base(property, value)
		{
		}
	}
}
