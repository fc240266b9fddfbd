/*
 * Presents one detected application as a bindable row with its name, vendor, current state and an
 * icon taken from the executable path. The ignore and stop-ignore commands switch ViewState
 * between Hidden and Found and then raise OnStateChange, so an owner can persist the change. The
 * view model stores nothing beyond its own state. Remove opens the system's installed-apps
 * settings. Details asks the navigator to open the application rules editor for the app's Id.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Processes;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.WinRT;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.RemoteControlDetection.ViewModel
{
  [UiEventStatistics]
  public sealed class RemoteControlDetectionInfoViewModel : BaseViewModel
  {
    private RemoteControlDetectionStates _viewState;
    private readonly AsyncReadOnlyField<ImageSource> _fileIcon;

    /// <summary>
    /// Starts with a no-op handler, so the commands can raise the event without a null check even
    /// when nobody has subscribed.
    /// </summary>
    public event Action<RemoteControlDetectionStates> OnStateChange = _ => { };

    public RemoteControlDetectionInfoViewModel(RemoteControlDetectionItem info,
      IViewNavigator viewNavigator,
      IProcessStarter processStarter,
      IWinRTLauncher winRTLauncher)
    {
      Guard.ArgumentIsNotNull(info, nameof(info));
      Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
      Guard.ArgumentIsNotNull(winRTLauncher, nameof(winRTLauncher));

      // The first delegate looks up the icon from the app's path and gives null when none is
      // found. The second raises a change for FileIcon so that bindings read the value again.
      _fileIcon = AsyncReadOnlyField<ImageSource>
        .FromSync(
          () => IconRetriever.TryGetIcon(info.AppInfo.Path, out var icon) ? icon : null,
          () => RaisePropertyChanged(nameof(FileIcon)));

      AppName = info.AppInfo.Name;
      AppVendor = info.AppInfo.Vendor;
      ViewState = info.Status;

      AddToIgnoreCommand = new DelegateCommand(() =>
      {
        // The state is set before the event fires, so a handler that reads ViewState sees the new
        // value. This also happens in StopIgnoreCommand.
        ViewState = RemoteControlDetectionStates.Hidden;
        OnStateChange(ViewState);
      });
      StopIgnoreCommand = new DelegateCommand(() =>
      {
        ViewState = RemoteControlDetectionStates.Found;
        OnStateChange(ViewState);
      });
      RemoveCommand = new DelegateCommand(() =>
      {
        // Windows 10 and later open the apps settings page through its ms-settings URI; older
        // systems open Control Panel instead.
        if (System.Environment.OSVersion.IsWin10OrHigher())
          winRTLauncher.LaunchUriAsync(new Uri("ms-settings:appsfeatures"));
        else
          WindowsShell.OpenControlPanel(processStarter);
      });
      DetailsCommand = new DelegateCommand(() =>
      {
        viewNavigator.TryShowApplicationRulesEdit(info.AppInfo.Id);
      });
    }

    public ICommand DetailsCommand { get; }

    public ICommand RemoveCommand { get; }

    public ICommand AddToIgnoreCommand { get; }

    public ICommand StopIgnoreCommand { get; }

    public string AppName { get; }

    public string AppVendor { get; }

    public RemoteControlDetectionStates ViewState
    {
      get => _viewState;
      set => SetProperty(ref _viewState, value);
    }

    /// <summary>
    /// Reads through to the async field; it is null when no icon could be retrieved for the path.
    /// </summary>
    public ImageSource FileIcon => _fileIcon.Value;
  }
}
