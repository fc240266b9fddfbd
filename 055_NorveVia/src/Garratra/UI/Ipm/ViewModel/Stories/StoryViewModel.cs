/*
 * Drives a multi-slide story screen: it tracks the shown page, turns page and stage changes into
 * UI events, and reports open and close statistics. OnLoadedCommand has to run first, because it
 * sets the story type and creates BuySubscriptionCommand, which is null until then. While the type
 * is StoryType.Unknown, page changes send no event. A page index is mapped to a StoryStage by
 * building a member name such as "JourneyStorySlide2" and parsing it.
 */
using System;
using System.Linq;
using System.Windows.Input;

using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.IpmServices.Announcements;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.Ksde.UI.Services.Statistics.UiStatistics;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.UI.Core.Statistic;

using System.Runtime.CompilerServices;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Ksde.UI.Ipm.ViewModel.Stories
{
  [UiEventStatistics(Send = Send.Interactions)]
  public class StoryViewModel : NavigatableViewModel, IViewModelTechnicalIdModifier
  {
    /// <summary>
    /// Holds the index from before the latest CurrentPageIndex assignment and serves only as the
    /// "from" stage of the page-changed event.
    /// </summary>
    private int _previousPageIndex;
    private int _currentPageIndex;
    /// <summary>
    /// Set by OnLoadedCommand; it selects the slide-name prefix and, while Unknown, suppresses
    /// page-changed events.
    /// </summary>
    private StoryType _storyType;
    /// <summary>
    /// Besides the StoryStage property, this value also goes into the technical id built by
    /// ModifyViewModelTechnicalId.
    /// </summary>
    private StoryStage _storyStage;
    private readonly LicenseStateService _licenseStateService;
    private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;
    private readonly VpnUsageStatisticsSink _statisticsSink;
    private readonly VpnProviderModeFacade _vpnProviderModeFacade;
    private readonly KsdeUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;

    /// <summary>
    /// urlLauncher and viewLauncher are null-checked but not stored; the command lambdas capture
    /// them instead.
    /// </summary>
    public StoryViewModel(UrlLauncher urlLauncher, ViewLauncher viewLauncher, VpnUsageStatisticsSink statisticsSink, KsdeUiEventFactory uiEventFactory, IUiEventSender uiEventSender, SellingButtonsVisibilityService sellingButtonsVisibilityService, LicenseStateService licenseStateService, VpnProviderModeFacade vpnProviderModeFacade)
      : base(TraceComponents.Stories)
    {
      Guard.ArgumentIsNotNull(urlLauncher);
      Guard.ArgumentIsNotNull(viewLauncher);

      _statisticsSink = Guard.EnsureArgumentIsNotNull(statisticsSink);
      _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
      _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
      _sellingButtonsVisibilityService = Guard.EnsureArgumentIsNotNull(sellingButtonsVisibilityService);
      _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
      _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade);

      InitializeCommands(viewLauncher, urlLauncher);
    }

    #region Properties

    public ICommand CloseStoryCommand { get; private set; }

    public ICommand BuySubscriptionCommand { get; private set; }

    public ICommand OnLoadedCommand { get; private set; }

    /// <summary>
    /// License commands are visible only in Free, CommercialLimited or Blocked license state and when buy buttons are not hidden
    /// </summary>
    public bool IsLicenseCommandAvailable
    {
      get
      {
        // Both conditions must hold. For example, hidden buy buttons give false even under a
        // FreeLicense.
        return !_sellingButtonsVisibilityService.ShouldHideBuyButtons
          && _licenseStateService.LicenseType.LicenseState.In(LicenseState.FreeLicense, LicenseState.CommercialLimited, LicenseState.Blocked);
      }
    }

    public GuiVpnProviderMode VpnProvider => _vpnProviderModeFacade.GuiMode;
    
    public int CurrentPageIndex
    {
      get
      {
        return _currentPageIndex;
      }

      set
      {
        // The previous index is overwritten on every assignment, even when the value is unchanged.
        _previousPageIndex = _currentPageIndex;

        _currentPageIndex = value;

        // The notification is raised before the early-return check, so it fires even for a
        // repeated value.
        this.RaisePropertyChanged(() => this.CurrentPageIndex);

        // Assigning 2 twice leaves previous=2 and current=2 on the second call, so no event is
        // sent.
        if (_storyType == StoryType.Unknown || _currentPageIndex == _previousPageIndex)
        {
          return;
        }
        
        // In a Journey story, moving from index 0 to 1 reports JourneyStorySlide1 →
        // JourneyStorySlide2.
        var blockPageChangedEvent = _uiEventFactory.CreateWizardPageChangedEvent(this, CalculateStoryStageFromPageIndex(_previousPageIndex), CalculateStoryStageFromPageIndex(_currentPageIndex));
        _uiEventSender.Send(blockPageChangedEvent);
      }
    }

    public StoryStage StoryStage
    {
      get
      {
        return _storyStage;
      }

      set
      {
        // Equal values are ignored, so there is no trace, event or notification.
        if (_storyStage != value)
        {
          Tracer.TraceInformation($"Current stage changed from {_storyStage} to {value}");

          _storyStage = value;

          // A window-shown event follows each change to a known stage; a reset to Unknown sends
          // none.
          if (_storyStage != StoryStage.Unknown)
          {
            _uiEventSender.Send(_uiEventFactory.CreateWindowShownEvent(this));
          }

          this.RaisePropertyChanged(() => this.StoryStage);
        }
      }
    }
    #endregion

    /// <summary>
    /// General-purpose method for setting various parameters of the View Model ( <see cref="NavigationOptionsBuilder"/>).
    /// </summary>
    /// <param name="builder">Navigation options builder.</param>
    public override void BuildOptions(NavigationOptionsBuilder builder)
    {
      builder.SetKeepInHistory(false);
    }

    public override void OnNavigatedFrom(NavigationContext context)
    {
      // Converts the zero-based index to a one-based slide number, so closing on index 2 reports
      // 3.
      _statisticsSink.StoryClosed(_storyType, CurrentPageIndex + 1);
    }

    public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
      // The current stage is appended, so each stage of the same view model yields a distinct
      // technical id.
      builder.AppendViewModel(this);
      builder.AppendEnum(_storyStage);
    }

    private void InitializeCommands(ViewLauncher viewLauncher, UrlLauncher urlLauncher)
    {
      // The click event is sent before navigating away to the news list.
      CloseStoryCommand = new DelegateCommand(() =>
                                              {
                                                var closeStoryEvent = _uiEventFactory.CreateClickEvent(new CommandInfo(CloseStoryCommand, nameof(CloseStoryCommand), this));

                                                _uiEventSender.Send(closeStoryEvent);
                                                viewLauncher.ShowNewsList();
                                              });

      // Its can-execute check always returns true. Each execution records another StoryOpened and
      // replaces BuySubscriptionCommand.
      OnLoadedCommand = new DelegateCommand<StoryType>(storyType =>
                                             {
                                               _storyType = storyType;
                                               _statisticsSink.StoryOpened(storyType);

                                               BuySubscriptionCommand = new DelegateCommand(() =>
                                                                                            {
                                                                                              // Sends the click event first and then opens the
                                                                                              // paywall.
                                                                                              var blockPageChangedEvent = _uiEventFactory.CreateClickEvent(new CommandInfo(BuySubscriptionCommand, nameof(BuySubscriptionCommand), this));
                                                                                              _uiEventSender.Send(blockPageChangedEvent);

                                                                                              viewLauncher.ShowPaywall();
                                                                                            });
                                             },
                                             _ => true);
    }

  /// <summary>
  /// Turns a zero-based page index into a one-based slide name for the current story type. Any type
  /// not listed here maps to StoryStage.Unknown.
  /// </summary>
  private Enum CalculateStoryStageFromPageIndex(int pageIndex) => _storyType switch
    {
      StoryType.SecureAccess => ConvertToStoryStage("SecureAccessStorySlide", pageIndex + 1),
      StoryType.WebProtection => ConvertToStoryStage("WebProtectionStorySlide", pageIndex + 1),
      StoryType.Gaming => ConvertToStoryStage("GamingStorySlide", pageIndex + 1),
      StoryType.Journey => ConvertToStoryStage("JourneyStorySlide", pageIndex + 1),
      StoryType.Cinema => ConvertToStoryStage("CinemaStorySlide", pageIndex + 1),
      _ => StoryStage.Unknown
    };

  private StoryStage ConvertToStoryStage(string prefix, int index)
  {
    // If no member matches the built name, the result is Unknown. That covers a negative index,
    // which yields a name like "…Slide0", and an index past the defined slides.
    return Enum.TryParse($"{prefix}{index}", out StoryStage result) ? result : StoryStage.Unknown;
  }
  }
}
