using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using System;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	/// <summary>
	/// Модель описывающая свойство лицензии типа "Дата"
	/// </summary>
	public class DateLicensePropertyInfo : BaseLicensePropertyInfo
	{
		/// <param name="property">Описываемое свойство</param>
		/// <param name="value">Значение свойства</param>
		public DateLicensePropertyInfo(LicenseProperty property, DateTime value) : base(property, value)
		{
		}
	}
}
