/*
 * Supplies the total usage for a given day to the monthly report.
 */
using System;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.ComputerUsageControls
{
  public interface IMonthlyReportDataSource
  {
    TimeSpan GetDailyUsage(DateTime day);
  }
}
