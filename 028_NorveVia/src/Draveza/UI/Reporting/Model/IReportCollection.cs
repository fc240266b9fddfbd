/*
 * A covariant report event list that combines query, time-filter, loading, grouping, selection and
 * virtual-source contracts with IList and change events; FetchRange reads count items from
 * startIndex.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using NorveVia.UI.Core.Collections.ViewModels;

namespace NorveVia.Kis.UI.Reporting.Model
{
	public interface IReportCollection<out TReportEvent> : IQueryParameterizable, ITimeFiltering, ILoading, IGroupController, ISelectionController, IVirtualSource, IList, INotifyCollectionChanged, INotifyPropertyChanged, IEnumerable<TReportEvent>
	{
		IEnumerable<TReportEvent> FetchRange(int startIndex, int count);
	}
}
