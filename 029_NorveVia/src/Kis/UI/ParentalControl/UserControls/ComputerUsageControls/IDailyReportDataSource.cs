/*
 * Supplies the usage ranges for one given day to the daily computer usage report.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.ComputerUsageControls
{
  public interface IDailyReportDataSource
  {
    IEnumerable<DailyUsageRange> GetUsageInfo(DateTime day);
  }
}
