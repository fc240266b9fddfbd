/*
 * Base for privacy-cleaner pages that run one service operation and show its progress. Activate
 * subscribes to the service's progress and completion events and starts Run only on the first
 * activation of a visit. A later activation instead checks whether the operation completed while
 * the events were unsubscribed. Navigating away stops an unfinished operation, resets the run flag
 * and unsubscribes, so the next visit runs the operation again. Subclasses supply Run and the
 * completion action.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

public abstract class OperationWithProgressViewModel : BaseViewModel, IActivationAware, INavigationAware, IRegionMemberHistoryLifetime
{
    protected readonly PrivacyCleanerService PrivacyCleanerService;
    private double _progress;
    private IRegionNavigationService? _navigationService;
    /// <summary>
    /// Set once Run has started and cleared in OnNavigatedFrom; it tells a fresh visit apart from a
    /// reactivation within the same visit.
    /// </summary>
    private bool _wasCleanerRunning;

    public OperationWithProgressViewModel(PrivacyCleanerService privacyCleanerService, BackNavigationService backNavigationService)
        : base(nameof(PrivacyProtection))
    {
        Guard.ArgumentIsNotNull(backNavigationService);

        PrivacyCleanerService = privacyCleanerService.EnsureArgumentIsNotNull();

        // The default stop goes back using the navigation service captured in OnNavigatedTo;
        // subclasses may replace this command.
        StopOperationCommand = new DelegateCommand(() => backNavigationService.GoBack(_navigationService));
    }

    protected abstract void OnOperationCompleted();

    public bool ShouldKeepInHistory => false;

    public double OperationProgress
    {
        get => _progress;
        set => SetProperty(ref _progress, value);
    }

    public ICommand StopOperationCommand { get; protected set; }

    public void Activate()
    {
        PrivacyCleanerService.ProgessChanged += UpdateOperationProgress;
        PrivacyCleanerService.Completed += OnOperationCompleted;

        if (!_wasCleanerRunning)
        {
            Run();
            _wasCleanerRunning = true;
        }
        else
        {
            // Completed may have fired while Deactivate had unsubscribed, so the completion action
            // is invoked directly.
            if (PrivacyCleanerService.IsCompleted)
            {
                Tracer.TraceInformation($"privacy cleaner {(PrivacyCleanerService.IsRollback ? "restore " : string.Empty)} {this.GetType()} activate completed");
                OnOperationCompleted();
            }
        }
    }

    public void Deactivate()
    {
        PrivacyCleanerService.ProgessChanged -= UpdateOperationProgress;
        PrivacyCleanerService.Completed -= OnOperationCompleted;
    }

    public virtual void OnNavigatedTo(NavigationContext context)
    {
        _navigationService = context.NavigationService;
    }

    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
        return true;
    }

    public virtual void OnNavigatedFrom(NavigationContext context)
    {
        if (!PrivacyCleanerService.IsCompleted)
        {
            Tracer.TraceInformation($"privacy cleaner {(PrivacyCleanerService.IsRollback ? "restore " : string.Empty)} {this.GetType()} navigated from");
            OnStopOpearation();
        }

        _wasCleanerRunning = false;
        Deactivate();
    }

    protected abstract void Run();

    protected void OnStopOpearation()
    {
        PrivacyCleanerService.StopOperationInProgress();
    }

    private void UpdateOperationProgress(object o, DataEventArgs<int> e)
    {
        // The service reports a percentage, so 45 becomes 0.45.
        OperationProgress = e.Value * 0.01;
    }
}
