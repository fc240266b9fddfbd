/*
 * Extends a scan statistic with total and current counts as unsigned integers.
 */
namespace NorveVia.Kis.UI.Services.Scan.Common;

public interface IProgressStatistic : IScanTaskStatistic
{
    uint Total { get; }
    uint Current { get; }
}
