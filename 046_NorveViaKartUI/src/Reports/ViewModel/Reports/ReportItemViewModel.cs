using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.Kart.UI.Reports.ViewModel.Reports;

/// <summary>
/// One row of a Kart report: the report's event, whose id, time and selection it hands on, so the
/// report can find the row again after a reload.
/// </summary>
public sealed class ReportItemViewModel : BaseReportItemViewModel, ISelectableEvent
{
    private readonly ISelectableEvent _reportEvent;

    public ReportItemViewModel(Action<BaseReportItemViewModel> resetSelectionAction, object reportItem)
        : base(resetSelectionAction, reportItem)
    {
        _reportEvent = (ISelectableEvent)reportItem;
    }

    public long TimeStamp => _reportEvent.TimeStamp;

    public NotificationSeverity Severity => _reportEvent.Severity;

    public int EventId => _reportEvent.EventId;

    public bool IsSelected
    {
        get => _reportEvent.IsSelected;
        set
        {
            if (_reportEvent.IsSelected != value)
            {
                _reportEvent.IsSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }
    }
}
