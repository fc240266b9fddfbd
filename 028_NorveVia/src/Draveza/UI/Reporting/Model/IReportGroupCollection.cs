/*
 * Internal contract that builds a report item collection for the given query parameters.
 */
using NorveVia.UI.Core.Collections;

namespace NorveVia.Kis.UI.Reporting.Model
{
	interface IReportGroupCollection
	{
		IReportCollection<object> GetItemsFactory(QueryParameters parameters);
	}
}
