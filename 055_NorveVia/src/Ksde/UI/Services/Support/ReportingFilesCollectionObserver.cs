/*
 * Receives report-file lists from the native error-reporting service and forwards each list to
 * FilesCollectionChanged subscribers.
 */
using System;
using System.Collections.Generic;
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Support
{
  public class ReportingFilesCollectionObserver : IReportingFilesCollectionObserver, IUnknownInterface
  {
    public T QueryInterface<T>()
    {
      // No further interfaces are exposed; every query throws.
      throw new NotSupportedException();
    }

    public void Dispose()
    {
      Tracer.TraceInformation("ReportingfilesCollectionObserver.Dispose");
      // Swaps the event for an empty handler, dropping all subscribers so lists arriving later go
      // nowhere; nothing else is released.
      FilesCollectionChanged = _ => { };
    }

    public bool OnReportingFilesCollected(ErrorReportType reportType, IList<ReportFile> fileList)
    {
      Tracer.TraceInformation($"ReportingFilesCollectionObserver.OnReportingFilesCollected, type={reportType}");
      // A null list throws before any subscriber runs; otherwise true is returned once they have
      // run.
      Guard.ArgumentIsNotNull(fileList, null, nameof(fileList));

      FilesCollectionChanged(fileList);
      return true;
    }

    public event Action<IList<ReportFile>> FilesCollectionChanged = _ => { };

    private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Support);
  }
}
