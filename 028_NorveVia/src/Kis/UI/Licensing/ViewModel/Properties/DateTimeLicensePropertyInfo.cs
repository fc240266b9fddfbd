using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using System;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	/// <summary>
	/// Модель описывающая свойство лицензии типа "Дата Время"
	/// </summary>
	public class DateTimeLicensePropertyInfo : BaseLicensePropertyInfo
	{
		/// <param name="property">Описываемое свойство</param>
		/// <param name="value">Значение свойства</param>
		public DateTimeLicensePropertyInfo(LicenseProperty property, DateTime value) : base(property, value)
		{
		}
	}
}
