using System;
using NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;

namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Interfaces
{
	public interface IZennonixBundleInformationProvider
	{
		/// <summary>
		/// Raised when ZennonixBundleInformation changes, so consumers re-read the property.
		/// </summary>
		event EventHandler ZennonixBundleInformationChanged;

		BaseZennonixBundleInformation ZennonixBundleInformation { get; }
	}
}
