/*
 * Base for one report entry's view model, which wraps the raw report item and a ShowDetails
 * command that toggles the details flag.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Reports.ViewModel.Reports;

public abstract class BaseReportItemViewModel : BaseViewModel
{
    private bool _isShowDetails;

    private readonly Action<BaseReportItemViewModel>? _resetSelectionAction;

    protected BaseReportItemViewModel(
        Action<BaseReportItemViewModel> resetSelectionAction,
        object reportItem
        )
    {
        _resetSelectionAction = Guard.EnsureArgumentIsNotNull(resetSelectionAction);
        ReportItem = Guard.EnsureArgumentIsNotNull(reportItem);
        // Toggles first, then passes this item to the owner's callback, so the owner sees the new
        // IsShowDetails value.
        ShowDetails = new DelegateCommand(() =>
        {
            IsShowDetails = !IsShowDetails;
            _resetSelectionAction.Invoke(this);
        });
    }
    public object ReportItem { get;}
    public bool IsShowDetails
    {
        get => _isShowDetails;
        set => SetProperty(ref _isShowDetails, value);
    }
    public ICommand ShowDetails { get; }
}
