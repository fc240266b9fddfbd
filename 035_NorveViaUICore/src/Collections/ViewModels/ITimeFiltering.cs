/*
 * Filters by a time range, severity flags and a search property, and can cancel a search; flags
 * may combine Info, Warning and Critical.
 */
using System;

namespace NorveVia.UI.Core.Collections.ViewModels;

public interface ITimeFiltering
{
    void AddTimeFilter(DateTime from, DateTime to);

    void SetSeverity(SeverityFlags flags);

    void SetSearchFilter(string propertyName);

    void CancelSearch();
}
