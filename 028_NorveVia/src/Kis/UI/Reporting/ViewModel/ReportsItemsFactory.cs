using System;
using NorveVia.Kis.UI.Reporting.Model;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    /// <summary>
    /// Hands the report screens and the exporter the factory that builds the report collection of
    /// an events pane for the given query parameters.
    /// </summary>
    public sealed class ReportsItemsFactory
    {
        public ReportsItemsFactory(Func<EventsPaneType, QueryParameters, IReportCollection<object>> itemsFactory)
        {
            ItemsFactory = Guard.EnsureArgumentIsNotNull(itemsFactory, nameof(itemsFactory));
        }

        public Func<EventsPaneType, QueryParameters, IReportCollection<object>> ItemsFactory { get; }
    }
}
