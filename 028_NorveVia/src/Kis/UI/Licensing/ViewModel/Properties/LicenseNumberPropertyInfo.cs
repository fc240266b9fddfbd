using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	/// <summary>
	/// Модель описывающая свойство лицензии типа "Номер лицензии"
	/// </summary>
	public sealed class LicenseNumberPropertyInfo : BaseLicensePropertyInfo
	{
		/// <param name="licenseNumber">Номер лицензии</param>
		public LicenseNumberPropertyInfo(string licenseNumber) : base(LicenseProperty.LicenseNumber, licenseNumber)
		{
		}
	}
}
