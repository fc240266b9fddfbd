using System;
using System.Text;

using NorveVia.UI.Common;

using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Services
{
	public static class ProductStateConversion
	{
		/// <summary>
		/// Every listed state is Critical; any state not listed, including a valid licence, maps to
		/// Unknown.
		/// </summary>
		private static readonly Mapper<Severity, LicenseState> LicenseStateToSeverity = new Mapper<Severity, LicenseState>(Severity.Unknown)
		{
			{ Severity.Critical, LicenseState.Absent },
			{ Severity.Critical, LicenseState.GracePeriod },
			{ Severity.Critical, LicenseState.Expired },
			{ Severity.Critical, LicenseState.TooManyApps }
		};

		public static Severity ConvertStateToSeverity(LicenseState state)
		{
			return LicenseStateToSeverity.Convert(state);
		}
	}
}
