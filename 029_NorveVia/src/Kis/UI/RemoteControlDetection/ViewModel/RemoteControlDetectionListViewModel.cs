/*
 * Builds the remote-control detection screen from a detection service. On activation it subscribes
 * to the service's list-changed event, sends a window-shown statistics event and rebuilds both
 * lists. A rebuild turns every found and hidden app into an item and splits the items by status.
 * Then, on the UI thread, it replaces SuspiciousApps and IgnoredApps with new row view models and
 * sets ListState. A row's state change is written back into its item and passed to the service
 * through SetHidden. Deactivate removes the service subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.RemoteControlDetection.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.RemoteControlDetection.ViewModel
{
  [UiEventStatistics(Send = Send.OnOpen)]
  public sealed class RemoteControlDetectionListViewModel : BaseViewModel, IActivationAware
  {
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("PremiumSupport");

    private RemoteControlDetectionListStates _listState;
    private ObservableCollection<RemoteControlDetectionInfoViewModel> _suspiciousApps =
      new ObservableCollection<RemoteControlDetectionInfoViewModel>();

    private ObservableCollection<RemoteControlDetectionInfoViewModel> _ignoredApps =
      new ObservableCollection<RemoteControlDetectionInfoViewModel>();

    /// <summary>
    /// The ignored section starts expanded; only the public setter changes it.
    /// </summary>
    private bool _isIgnoredWeakSettingsCollectionExpanded = true;

    private readonly IRemoteControlDetectionService _remoteControlDetection;
    /// <summary>
    /// A caller-supplied factory; each call builds the row view model for one item.
    /// </summary>
    private readonly Func<RemoteControlDetectionItem, RemoteControlDetectionInfoViewModel> _itemFactory;
    private readonly UiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;

    public RemoteControlDetectionListViewModel(
      IRemoteControlDetectionService remoteControlDetection,
      Func<RemoteControlDetectionItem, RemoteControlDetectionInfoViewModel> itemFactory,
      UiEventFactory uiEventFactory,
      IUiEventSender uiEventSender,
      ProductUrlProvider urlProvider)
    {
      Guard.ArgumentIsNotNull(remoteControlDetection, nameof(remoteControlDetection));
      Guard.ArgumentIsNotNull(itemFactory, nameof(itemFactory));
      Guard.ArgumentIsNotNull(uiEventFactory, nameof(uiEventFactory));
      Guard.ArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
      Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));

      _remoteControlDetection = remoteControlDetection;
      _itemFactory = itemFactory;
      _uiEventFactory = uiEventFactory;
      _uiEventSender = uiEventSender;

      // Opens the learn-more link in the default browser. urlProvider is captured by the lambda
      // rather than kept in a field.
      MoreInfoCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.RemoteControlDetectionLearnMoreLink()));
    }

    public ICommand MoreInfoCommand { get; private set; }

    /// <summary>
    /// Computed from whichever collection is current. It is raised only when SuspiciousApps is
    /// replaced, not when items are added to the existing collection.
    /// </summary>
    public bool HasSuspiciousApps => SuspiciousApps.Count > 0;

    public ObservableCollection<RemoteControlDetectionInfoViewModel> SuspiciousApps
    {
      get => _suspiciousApps;
      // Replacing the collection raises both names, because HasSuspiciousApps depends on which
      // collection is current.
      private set
      {
        _suspiciousApps = value;
        RaisePropertyChanged(nameof(SuspiciousApps));
        RaisePropertyChanged(nameof(HasSuspiciousApps));
      }
    }

    public ObservableCollection<RemoteControlDetectionInfoViewModel> IgnoredApps
    {
      get => _ignoredApps;
      private set
      {
        _ignoredApps = value;
        RaisePropertyChanged(nameof(IgnoredApps));
      }
    }

    public RemoteControlDetectionListStates ListState
    {
      get => _listState;
      // Raises a change on every assignment, even when the value is unchanged.
      set
      {
        _listState = value;
        RaisePropertyChanged(nameof(ListState));
      }
    }

    public bool IsIgnoredWeakSettingsCollectionExpanded
    {
      get => _isIgnoredWeakSettingsCollectionExpanded;
      set
      {
        _isIgnoredWeakSettingsCollectionExpanded = value;
        RaisePropertyChanged(nameof(IsIgnoredWeakSettingsCollectionExpanded));
      }
    }

    public void Activate()
    {
      // Subscribes before the first rebuild, so a list change reported during activation still
      // triggers a further rebuild.
      _remoteControlDetection.AppListChanged += UpdateAll;

      SendShownStatistics();

      UpdateAll();
    }

    public void Deactivate()
    {
      // Removes the same method group that Activate added; otherwise the service would keep
      // calling UpdateAll after the screen is deactivated.
      _remoteControlDetection.AppListChanged -= UpdateAll;
    }

    private void UpdateAll()
    {
      // Found apps come first, then hidden ones, and each gets a new item whose Status records
      // which service list it came from. For example, 2 found and 1 hidden apps give 3 items, with
      // the first two Found.
      var items = new List<RemoteControlDetectionItem>(
        _remoteControlDetection.FoundApps.Select(a => new RemoteControlDetectionItem
        {
          AppInfo = a,
          Status = RemoteControlDetectionStates.Found
        }).Concat(_remoteControlDetection.HiddenApps.Select(a => new RemoteControlDetectionItem
        {
          AppInfo = a,
          Status = RemoteControlDetectionStates.Hidden
        })));

      UpdateCollections(items);
    }

    /// <summary>
    /// The split runs on the calling thread; only the collection replacement and ListState are
    /// moved to the UI thread.
    /// </summary>
    private void UpdateCollections(IList<RemoteControlDetectionItem> items)
    {
      Tracer.TraceInformation("RemoteControlDetectionListViewModel.UpdateCollections");

      var ignoredItems = new List<RemoteControlDetectionItem>();
      var notFixedItems = new List<RemoteControlDetectionItem>();

      foreach (var item in items)
      {
        Tracer.TraceInformation($"[{item.Status}] {item.AppInfo.Path}");

        // Any status other than Found or Hidden throws before the UI work is queued, so both
        // collections keep their previous contents.
        switch (item.Status)
        {
          case RemoteControlDetectionStates.Found:
            notFixedItems.Add(item);
            break;
          case RemoteControlDetectionStates.Hidden:
            ignoredItems.Add(item);
            break;
          default:
            throw new UnexpectedValueException(item.Status);
        }
      }

      InUiAsync(() =>
      {
        IgnoredApps = new ObservableCollection<RemoteControlDetectionInfoViewModel>(
          ignoredItems.Select(CreateInfoViewModel));

        SuspiciousApps = new ObservableCollection<RemoteControlDetectionInfoViewModel>(
          notFixedItems.Select(CreateInfoViewModel));

        // This uses the total count, so a list with only ignored apps is still Filled. For
        // example, 0 found and 2 hidden apps give Filled.
        ListState = items.Count > 0
          ? RemoteControlDetectionListStates.Filled
          : RemoteControlDetectionListStates.Empty;
      });
    }

    private RemoteControlDetectionInfoViewModel CreateInfoViewModel(RemoteControlDetectionItem info)
    {
      var viewModel = _itemFactory(info);
      // The handler updates the shared item and informs the service, passing true for Hidden and
      // false for Found. The row is not moved between collections here; that happens on a later
      // rebuild, if the service reports a change.
      viewModel.OnStateChange += (RemoteControlDetectionStates newState) =>
      {
        info.Status = newState;
        _remoteControlDetection.SetHidden(info.AppInfo, newState == RemoteControlDetectionStates.Hidden);
      };
      return viewModel;
    }

    private void SendShownStatistics()
    {
      // The event is built from this view model and sent at once; Activate calls this every time.
      var uiEvent = _uiEventFactory.CreateWindowShownEvent(this);
      _uiEventSender.Send(uiEvent);
    }
  }
}
