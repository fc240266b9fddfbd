/*
 * Observer handed to the native error-reporting service. It forwards each collected file list to
 * the FilesCollectionChanged event and always returns true, whatever the report type.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
	public class ReportingFilesCollectionObserver : IReportingFilesCollectionObserver, IUnknownInterface
	{
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Support");

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event Action<IList<ReportFile>> FilesCollectionChanged = delegate
        {
        };

		public T QueryInterface<T>()
		{
            throw new NotSupportedException();
		}

		public void Dispose()
		{
			Tracer.TraceInformation("ReportingfilesCollectionObserver.Dispose");
			// Replaces every subscriber with a no-op. Later callbacks still run but reach no
			// handler.
			FilesCollectionChanged = delegate (IList<ReportFile> _) { };
		}

		public bool OnReportingFilesCollected(ErrorReportType reportType, IList<ReportFile> fileList)
		{
			Tracer.TraceInformation($"ReportingFilesCollectionObserver.OnReportingFilesCollected, type={reportType}");
			Guard.ArgumentIsNotNull(fileList, null, "fileList");
			FilesCollectionChanged(fileList);
			return true;
		}
	}
}
