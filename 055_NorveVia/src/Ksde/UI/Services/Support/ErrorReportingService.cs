/*
 * Wraps a native error-reporting service so the UI can send dumps and trace files to a dump server
 * or to support, save them to a file, and list the available report files. Each send runs on one
 * SendFilesCallback, whose completion, progress and state events update a private SendingContext;
 * every update is republished through SendingContextChanged. A callback serves one send only:
 * later sends are refused until ResetIfFinished sees a finished state and builds a fresh callback
 * and context. Cancel may come before or during a send, and each send method checks its flag right
 * after starting. File lists arrive through observers and replace ReportFiles, keeping earlier
 * selections.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.Platform.NativeInterop.Eka;
using System.Threading.Tasks;
using System;

namespace NorveVia.Ksde.UI.Services.Support
{
  public class ErrorReportingService
  {
    /// <summary>
    /// Raised with the current context on reset and after every completion, progress and state
    /// event; the empty default handler lets it be invoked without a null check.
    /// </summary>
    public event Action<SendingContext> SendingContextChanged = _ => { };

    public ErrorReportingService(
      IErrorReportingService            service,
      ViewLauncher                      viewLauncher,
      ProductUrlProvider                urlProvider)
    {
      Guard.ArgumentIsNotNull(service,      null, nameof(service));
      Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
      Guard.ArgumentIsNotNull(urlProvider,  null, nameof(urlProvider));

      _service            = service;
      _viewLauncher       = viewLauncher;
      // The link is only built on first use of Value, which happens in SendToSupport, so the URL
      // provider is not queried until a support upload starts; GetType().Name means a subclass
      // passes its own name.
      _tracesLink         = new Lazy<string>(() => urlProvider.TracesLink(GetType().Name));

      // Starts empty so the first UpdateReportFiles has a previous list to search for selections.
      ReportFiles = new TroubleListItem[0];

      // Builds the first callback and context and raises SendingContextChanged while still in the
      // constructor, when only the default handler can be attached.
      Reset();
    }

    public SendingContext SendingContext
    {
      get
      {
        return _sendingContext.Clone();
      }
    }

    public IList<TroubleListItem> ReportFiles { get; private set; }

    public void SendToDumpServer(IEnumerable<ReportFile> files, bool shouldSendSystemInfo)
    {
      Guard.IsNotNull(files, "files != null", nameof(files));

      var settings = new ErrorReportingSettings()
      {
        ErrorReportType = ErrorReportType.ProductDumpForDumpServer,
        ShouldSendSystemInfo = shouldSendSystemInfo
      };

      settings.ReportFiles.AddRange(files);

      // A callback that has already started cannot be reused, so the settings built above are
      // dropped and nothing is sent until ResetIfFinished replaces the callback.
      if (!_sendFilesCallback.SendingState.CanStart())
      {
        Tracer.TraceWarning($"{nameof(SendToDumpServer)}: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
        return;
      }

      // The reason is set before the send starts, so any context published by callback events from
      // here on already carries it.
      _sendingContext.Reason = SendingReportReason.SendToDumpServer;
      Tracer.TraceInformation(nameof(ErrorReportingService) + "." + nameof(SendToDumpServer) + ": sending files");
      // The handle is kept so a later Cancel can reach this running send.
      _cancellable = _service.SendFilesToDumpServer(_sendFilesCallback, settings);
      // Covers a Cancel that arrived before the send: with no handle then, only the flag was set,
      // so the send is cancelled as soon as the handle exists.
      if (_shouldCancel)
      {
        Tracer.TraceInformation(nameof(ErrorReportingService) + "." + nameof(SendToDumpServer) + ": immediate cancel");
        // running in thread allows to avoid freezing while cancel is being processed
        Task.Factory.StartNew(() => _cancellable.Cancel());
      }
    }

    public void SendToSupport(IEnumerable<ReportFile> files, bool shouldSendSystemInfo, string srf)
    {
      Guard.IsNotNull(files, "files != null", nameof(files));
      Guard.IsNotNull(srf, "srf != null", nameof(srf));

      // Normalises the support request number, e.g. " ab12 " becomes "AB12", before it goes into
      // the settings and the log.
      srf = srf.Trim().ToUpper();

      var settings = new ErrorReportingSupportSettings()
      {
        ErrorReportType = ErrorReportType.DataForSupport,
        ShouldSendSystemInfo = shouldSendSystemInfo,
        SrfNumber = srf,
        SupportUploadUrl = _tracesLink.Value
      };

      settings.ReportFiles.AddRange(files);

      if (!_sendFilesCallback.SendingState.CanStart())
      {
        Tracer.TraceWarning($"{nameof(SendToSupport)}: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
        return;
      }
      
      _sendingContext.Reason = SendingReportReason.SendToSupport;
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(SendToSupport)}: sending files, srf={srf}, url={_tracesLink.Value}");
      // Unlike the dump-server call, this one returns a result code and hands back the cancellable
      // through an out parameter.
      var resultCode = _service.SendFilesToSupport(_sendFilesCallback, settings, out _cancellable);
      // A failed start sets the reason back to Unknown; the cancel check below still runs either
      // way.
      if(resultCode != ResultCode.sOk)
      {
        Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(SendToSupport)}: failed start SendFilesToSupport");
        _sendingContext.Reason = SendingReportReason.Unknown;
      }
      if (_shouldCancel)
      {
        Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(SendToSupport)}: immediate cancel");
        // running in thread allows to avoid freezing while cancel is being processed
        Task.Factory.StartNew(() => _cancellable.Cancel());
      }
    }

    /// <summary>
    /// Uses the DataForSupport report type like SendToSupport, but plain settings with no support
    /// number or upload URL, and writes the report to the given path instead.
    /// </summary>
    public void SaveToFile(IEnumerable<ReportFile> files, bool shouldSendSystemInfo, string path)
    {
      Guard.IsNotNull(files, "files != null", nameof(files));

      var settings = new ErrorReportingSettings()
      {
        ErrorReportType = ErrorReportType.DataForSupport,
        ShouldSendSystemInfo = shouldSendSystemInfo,
      };

      settings.ReportFiles.AddRange(files);

      if (!_sendFilesCallback.SendingState.CanStart())
      {
        Tracer.TraceWarning($"{nameof(SaveToFile)}: SendFilesCallback must be used only once, state={_sendFilesCallback.SendingState}");
        return;
      }
      
      _sendingContext.Reason = SendingReportReason.Save;
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(SaveToFile)}: sending files, path={path}");
      var resultCode = _service.SaveReportToFile(_sendFilesCallback, settings, path, out _cancellable);
      if (resultCode != ResultCode.sOk)
      {
        Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(SendToSupport)}: failed start SendFilesToSupport");
        _sendingContext.Reason = SendingReportReason.Unknown;
      }
      if (_shouldCancel)
      {
        Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(SaveToFile)}: immediate cancel");
        // running in thread allows to avoid freezing while cancel is being processed
        Task.Factory.StartNew(() => _cancellable.Cancel());
      }
    }

    /// <summary>
    /// Disposing the earlier observer swaps its event for an empty handler, so results from a
    /// previous request no longer reach UpdateReportFiles.
    /// </summary>
    public void RefreshReportFiles()
    {
      _supportFilesObserver?.Dispose();
      _supportFilesObserver = new ReportingFilesCollectionObserver();
      _supportFilesObserver.FilesCollectionChanged += UpdateReportFiles;
      Tracer.TraceInformation(nameof(ErrorReportingService) + "." + nameof(RefreshReportFiles) + ": getting new dumps for support");
      // The file list comes back through the observer's FilesCollectionChanged event, which
      // rebuilds ReportFiles and raises ReportFilesChanged.
      _service.GetNewDumpsForSupport(_supportFilesObserver);
    }

    /// <summary>
    /// Only a finished callback is replaced; during an active send the call is ignored, so that
    /// send keeps reporting through its callback and context.
    /// </summary>
    public void ResetIfFinished()
    {
      if (!_sendFilesCallback.SendingState.IsFinished())
      {
        Tracer.TraceInformation($"{nameof(ErrorReportingService)}: Reset called when callback is not finished, state={_sendFilesCallback.SendingState}");
        return;
      }

      Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(ResetIfFinished)}: reset requested");
      Reset();
    }

    public void Cancel()
    {
      // The flag is set first and stays set until Reset, so a send started after this call is
      // cancelled right after it starts.
      _shouldCancel = true;
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}: Cancel requested");
      // Cancels only when a send has started and has not finished; before any send there is no
      // handle, and the flag alone covers it.
      if (_cancellable is not null && !_sendFilesCallback.SendingState.IsFinished())
      {
        Tracer.TraceInformation($"{nameof(ErrorReportingService)}: Cancelling");
        // running in thread allows to avoid freezing while cancel is being processed
        Task.Factory.StartNew(() => _cancellable.Cancel());
        return;
      }

      Tracer.TraceInformation($"{nameof(ErrorReportingService)}: Cannot cancel, state={_sendFilesCallback.SendingState}");
    }
    
    /// <summary>
    /// Removes stored support information through the native service and returns the success flag
    /// it reports.
    /// </summary>
    public bool DeleteTraces()
    {
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}: Deleting traces");
      return _service.RemoveStoredSupportInfo(16383u);
    }
    
    /// <summary>
    /// Works like RefreshReportFiles but asks for dumps meant for the dump server, and each result
    /// also opens the send-troubles view; a failing start is only logged.
    /// </summary>
    public void CheckNewDumps()
    {
      _newDumpsObserver?.Dispose();
      _newDumpsObserver = new ReportingFilesCollectionObserver();
      _newDumpsObserver.FilesCollectionChanged += UpdateReportFilesAndShowSendTroubles;

      Tracer.TraceInformation($"{nameof(ErrorReportingService)}: Checking new dumps");
      var result = _service.CheckNewDumpsForDumpServer(_newDumpsObserver);
      if (result != ResultCode.sOk)
      {
        Tracer.TraceError($"{nameof(ErrorReportingService)}: Checking new dumps returned error = {result}");
      }
    }

    public void MarkDumpsAndTracesShown()
    {
      Tracer.TraceInformation(nameof(ErrorReportingService) + "." + nameof(MarkDumpsAndTracesShown));
      _service.MarkDumpsAndTracesShown();
    }

    /// <summary>
    /// The old callback is disposed before a new one replaces it, and the cancel flag and handle
    /// are cleared so a Cancel from the previous send cannot hit the next one. Handlers are
    /// attached before the fresh context is published.
    /// </summary>
    private void Reset()
    {
      _sendFilesCallback?.Dispose();

      _shouldCancel = false;
      _cancellable = null;
      _sendFilesCallback = new SendFilesCallback();
      _sendingContext = new SendingContext();
      _sendFilesCallback.SendCompleted += OnSendCompleted;
      _sendFilesCallback.SendProgress += OnSendProgress;
      _sendFilesCallback.SendStateChanged += OnSendStateChanged;
      Tracer.TraceInformation(nameof(ErrorReportingService) + "." + nameof(ResetIfFinished) + ": reset done");
      SendingContextChanged(SendingContext);
    }

    private void UpdateReportFilesAndShowSendTroubles(IList<ReportFile> reportFile)
    {
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(UpdateReportFilesAndShowSendTroubles)}");
      UpdateReportFiles(reportFile);
      _viewLauncher.ShowSendTroubles();
    }

    /// <summary>
    /// Rebuilds the list, copying Selected from an old item whose path matches exactly
    /// (case-sensitive); e.g. if a.dmp was selected and the new files are a.dmp and b.dmp, a.dmp
    /// stays selected, b.dmp gets the default and old paths absent from the new list are dropped.
    /// </summary>
    private void UpdateReportFiles(IList<ReportFile> newFiles)
    {
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(UpdateReportFiles)}, count={newFiles.Count}");

      var oldItems = ReportFiles;
      ReportFiles = newFiles.Select(f =>
      {
        var item = new TroubleListItem(f);
        // Searches the whole previous list once per new file.
        var oldItem = oldItems.FirstOrDefault(o => o.File.Path.Equals(f.Path));
        if (oldItem is not null)
        {
          Tracer.TraceDebug($"Keep selected item, path={f.Path}");
          item.Selected = oldItem.Selected;
        }
        
        return item;
      }).ToList();
      ReportFilesChanged(ReportFiles);
    }

    /// <summary>
    /// Dumps and traces are marked shown only after a successful send; the error value is stored as
    /// the result in every case.
    /// </summary>
    private void OnSendCompleted(SendingReportError error)
    {
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(OnSendCompleted)}: error={error}");

      if (error == SendingReportError.Successful)
      {
        Tracer.TraceDebug("Marking dumps and traces shown");
        _service.MarkDumpsAndTracesShown();
      }

      _sendingContext.Result = error;
      SendingContextChanged(SendingContext);
    }

    private void OnSendProgress(double progress)
    {
      _sendingContext.Progress = progress;
      SendingContextChanged(SendingContext);
    }

    private void OnSendStateChanged(SendingReportState state)
    {
      Tracer.TraceInformation($"{nameof(ErrorReportingService)}.{nameof(OnSendStateChanged)}: state={state}");

      _sendingContext.SendingState = state;
      SendingContextChanged(SendingContext);
    }

    /// <summary>
    /// One tracer shared by all instances of the service.
    /// </summary>
    protected static ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Support);

    public event Action<IList<TroubleListItem>> ReportFilesChanged = _ => { };

    private readonly IErrorReportingService            _service;
    private readonly ViewLauncher                      _viewLauncher;
    private readonly Lazy<string>                      _tracesLink;

    private SendFilesCallback        _sendFilesCallback;
    private ICancellable             _cancellable;
    private ReportingFilesCollectionObserver _supportFilesObserver;
    private ReportingFilesCollectionObserver _newDumpsObserver;
    private bool _shouldCancel;
    private SendingContext _sendingContext;

  }
}
