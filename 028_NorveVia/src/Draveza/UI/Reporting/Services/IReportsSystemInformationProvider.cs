/*
 * Supplies report dates: the install date, and the last clearing time, which is nullable.
 */
using System;

namespace NorveVia.Kis.UI.Reporting.Services
{
	public interface IReportsSystemInformationProvider
	{
		DateTime? GetLastClearingTime();
		DateTime GetInstallDate();
	}
}
