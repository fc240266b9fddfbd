/*
 * Defines a source of license property entries that also raises a plain Changed event.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	public interface ILicensePropertiesProvider
	{
		IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties();
		event EventHandler Changed;
	}
}
