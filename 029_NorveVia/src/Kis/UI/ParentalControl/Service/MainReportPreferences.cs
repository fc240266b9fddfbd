/*
 * Holds report display preferences: fixed top-N limits for applications (10) and visited sites
 * (8), plus a day-limit flag that only NotifyComputerUsageReportChanged can change, which then
 * raises ComputerUsageDayLimitChanged so listeners can re-read it.
 */
using System;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public class MainReportPreferences
    {
        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event EventHandler ComputerUsageDayLimitChanged       = (o, e) => { };

        public MainReportPreferences()
        {
            IsSetComputerUsageDayLimit = false;
            TopApplicationMaxCount = 10;
            TopVisitedSitesMaxCount = 8;
        }

        public bool IsSetComputerUsageDayLimit
        {
            get; private set;
        }

        public int TopApplicationMaxCount
        {
            get; private set;
        }

        public int TopVisitedSitesMaxCount
        {
            get; private set;
        }

        public void NotifyComputerUsageReportChanged(bool isSetDayLimit)
        {
            IsSetComputerUsageDayLimit = isSetDayLimit;
            ComputerUsageDayLimitChanged(this, EventArgs.Empty);
        }
    }
}
