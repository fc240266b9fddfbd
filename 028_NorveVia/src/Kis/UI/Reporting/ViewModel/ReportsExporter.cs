/*
 * Exports the rows of an events pane report to a text file, reading them from the report model in
 * pages and writing one delimited line per row. The model comes from the items factory, and a
 * grouped report is replaced by the item source of its grouping model. Rows are then read from
 * index zero until a page comes back empty.
 */
using System;
using NorveVia.Kis.UI.Reporting.ViewModel;
using System.IO;
using System.Linq;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Kis.UI.Reporting.Model;

namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    public sealed class ReportsExporter
    {
        private const int ExportPortionSize = 100000;

        private readonly ReportsItemsFactory _factory;
        private readonly ComponentTracer Tracer = ComponentTracer.Get("Reporting");

        public ReportsExporter(ReportsItemsFactory itemsFactory)
        {
            Guard.ArgumentIsNotNull(itemsFactory);
            _factory = itemsFactory;
        }

        public bool Export(string filePath, EventsPaneType paneType, QueryParameters parameters, bool append = false)
        {
            Guard.ArgumentIsNotNullOrEmpty(filePath);
            Guard.ArgumentIsNotNull(parameters);

            Tracer.TraceInformation("Export started");

            try
            {
                // A .csv extension in any letter case selects semicolons; any other path, such as
                // report.txt, gets tabs.
                var separator = filePath.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? ";" : "\t";
                
                var model = _factory.ItemsFactory(paneType, parameters);
                if (model is IReportGroupCollection groupingModel)
                {
                    model = groupingModel.GetItemsFactory(parameters);
                }

                var currentIndex = 0;
                var items = model.FetchRange(currentIndex, ExportPortionSize).ToList();
                // Returning here, before the writer is created, leaves the target file unopened
                // when the report has no rows.
                if (items.Count == 0)
                {
                    Tracer.TraceInformation("Nothing to export");
                    return false;
                }

                // Column definitions come only from the first row of the first page and are reused
                // for every row.
                var columns = items.First().GetColumnDefinitions();

                using var writer = new StreamWriter(filePath, append, new System.Text.UTF8Encoding(true));

                while (items.Count > 0)
                {
                    foreach (var item in items)
                    {
                        var exportedValue = item.ExportEvent(columns, separator);
                        if (exportedValue != null)
                            writer.WriteLine(exportedValue);
                    }
                    // The index advances by rows fetched, not rows written, so rows whose export
                    // is null still count in the traced total; pages of 100000 and 350 rows give
                    // 100350.
                    currentIndex += items.Count;
                    items = model.FetchRange(currentIndex, ExportPortionSize).ToList();
                }

                Tracer.TraceInformation($"Export of [{currentIndex}] records completed");

                return true;
            }
            catch (IOException e)
            {
                // Only file access failures are traced and turned into false; other exceptions,
                // and guard failures raised before the try, reach the caller.
                e.TraceExceptionSuppressed();
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                e.TraceExceptionSuppressed();
                return false;
            }
        }
    }
}
