/*
 * Returns the active license's expiration date, logging it first. Returns null when there is no
 * active license or when the provider's date fails the IsValid check.
 */
using System;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Services
{
	public sealed class LicensingStatusProvider
	{
		static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");
		private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
		
		public LicensingStatusProvider(IActiveLicenseStateProvider activeLicenseStateProvider)
		{
			Guard.ArgumentIsNotNull(activeLicenseStateProvider);
		    Guard.ArgumentIsNotNull(activeLicenseStateProvider);
			_activeLicenseStateProvider = activeLicenseStateProvider;
		}

		public DateTime? GetExpirationDate()
		{
			// Both checks must pass. An active license whose date is invalid still yields null.
			bool activeLicenseExists = _activeLicenseStateProvider.HasActiveLicense && _activeLicenseStateProvider.LicenseExpirationDate.IsValid();
			if (!activeLicenseExists)
				return null;
			var expirationDate = _activeLicenseStateProvider.LicenseExpirationDate;
			Trace.TraceInformation($"Current license expired on: {expirationDate}");
			return expirationDate;
		}
	}
}
