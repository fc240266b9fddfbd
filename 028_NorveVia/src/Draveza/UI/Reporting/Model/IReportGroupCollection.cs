using NorveVia.UI.Core.Collections;

namespace NorveVia.Draveza.UI.Reporting.Model
{
	interface IReportGroupCollection
	{
		/// <summary>
		/// Builds an item collection for the given query parameters.
		/// </summary>
		IReportCollection<object> GetItemsFactory(QueryParameters parameters);
	}
}
