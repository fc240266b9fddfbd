/*
 * Backs a waiting screen shown while regional info is fetched. Navigating to it pauses GUI
 * interruptions and starts the fetch with a new cancellation source. When the fetch task ends,
 * interruptions resume and the main window opens. Navigating away also resumes interruptions and
 * cancels the source. While the view is active, a UI timer cycles VisualCycleStep every ten
 * seconds. The navigation panel, header and activation button are hidden, and the view is not kept
 * in navigation history.
 */
namespace NorveVia.Ksde.UI.Tutorial.ViewModel;

using System;
using System.Threading;
using Services.Licensing;
using Services.ViewNavigation;
using Services.VpnProviderMode;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Timers;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using NorveVia.UI.Framework.UiKit.Navigation;
using IActivationAware = NorveVia.UI.Common.IActivationAware;
using MainWindow.Services;

public sealed class VpnProviderInfoWaitingViewModel
    : NavigatableViewModel,
      IActivationAware,
      IMainWindowNavigationPanelStateAware,
      IMainWindowHeaderPanelStateAware,
      IMainWindowActivationButtonStateAware
{
    /// <summary>
    /// VisualCycleStep runs from 0 to NumberOfCycles - 1.
    /// </summary>
    private const uint NumberOfCycles = 2;
    /// <summary>
    /// Created in OnNavigatedTo, then cancelled, disposed and cleared in Cancel.
    /// </summary>
    private CancellationTokenSource? _cancellationTokenSource;

    private readonly ViewLauncher _viewLauncher;
    private readonly GuiBlockingChecker _guiBlockingChecker;
    private readonly RegionalInfoProvider _regionalInfoProvider;

    private readonly ITimer _textChangeTimer;
    private readonly TimeSpan _textChangeInterval = TimeSpan.FromSeconds(10);
    private uint _visualCycleStep;

    public VpnProviderInfoWaitingViewModel(
        ViewLauncher viewLauncher,
        RegionalInfoProvider regionalInfoProvider,
        GuiBlockingChecker guiBlockingChecker)
    {
        _viewLauncher = viewLauncher.EnsureArgumentIsNotNull();
        _regionalInfoProvider = regionalInfoProvider.EnsureArgumentIsNotNull();
        _guiBlockingChecker = guiBlockingChecker.EnsureArgumentIsNotNull();

        // Ticks run on the UI thread, so the bound property changes there.
        _textChangeTimer = TimerFactory.CreateOnUi(OnTextChangeTick, _textChangeInterval);
    }

    public uint VisualCycleStep
    {
        get => _visualCycleStep;
        set => SetProperty(ref _visualCycleStep, value);
    }

    public bool IsNavigationPanelVisible => false;

    public bool IsHeaderPanelVisible => false;

    public bool IsActivationButtonVisible => false;

    public override void OnNavigatedTo(NavigationContext context)
    {
        base.OnNavigatedTo(context);

        _guiBlockingChecker.StopInterruptions();

        _cancellationTokenSource = new CancellationTokenSource();
        // The continuation runs however the task ends, including fault or cancellation, and
        // ignores the result.
        _regionalInfoProvider.GetRegionalInfoAsync(_cancellationTokenSource.Token).ContinueWith(res =>
        {
            _guiBlockingChecker.ResumeInterruptions();
            _viewLauncher.ShowMainWindow();
        });
    }

    public override void OnNavigatedFrom(NavigationContext context)
    {
        base.OnNavigatedFrom(context);

        _guiBlockingChecker.ResumeInterruptions();

        Cancel();
    }

    public override void BuildOptions(NavigationOptionsBuilder builder)
    {
        builder.SetKeepInHistory(false);
    }

    public void Activate()
    {
        // Restarting means each activation waits a full ten seconds before the first change.
        _textChangeTimer.Start(restart: true);
    }

    public void Deactivate()
    {
        _textChangeTimer.Stop();
    }

    private void OnTextChangeTick()
    {
        // With two cycles the step goes 0 to 1, then back to 0.
        VisualCycleStep = (VisualCycleStep + 1) % NumberOfCycles;
    }

    private void Cancel()
    {
        // Requires OnNavigatedTo to have run first; otherwise the source is null and this throws.
        // Clearing the field lets the next navigation start with a fresh source.
        _cancellationTokenSource!.Cancel();
        _cancellationTokenSource.Dispose();
        _cancellationTokenSource = null;
    }
}
