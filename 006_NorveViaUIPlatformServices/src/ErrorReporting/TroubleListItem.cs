/*
 * Presents a report file as a selectable list item and reports selection changes to a shared
 * selection service.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Platform.Services.ErrorReporting
{
  public class TroubleListItem : BaseViewModel
  {
    private readonly IReportItemSelectionService _service;
    private bool _selected;

    public TroubleListItem(ReportFile file, IReportItemSelectionService service)
    {
      Guard.ArgumentIsNotNull(file);
      Guard.ArgumentIsNotNull(service);

      // The service must be assigned before Selected is set below, because the setter notifies it.
      _service = service;

      File = file;
      // Going through the setter notifies the service during construction, before FileName and
      // ModifiedDate are set.
      Selected = true;
      FileName = LongPathFile.GetFileName(file.Path);
      ModifiedDate = file.ModifiedTime;
    }

    public DateTime ModifiedDate { get; private set; }
    public ReportFile File { get; private set; }

    /// <summary>
    /// Sizes are read from the file on each access and are not cached.
    /// </summary>
    public ulong PackSize => File.PackSize;
    public ulong Size => File.Size;

    public string FileName { get; private set; }

    public bool Selected
    {
      get => _selected;
      set
      {
        if (_selected == value)
          return;

        _selected = value;
        // The service is notified only when the value changes; setting the same value again does
        // nothing.
        _service.RaiseSelectionChanged(this);
      }
    }
  }
}
