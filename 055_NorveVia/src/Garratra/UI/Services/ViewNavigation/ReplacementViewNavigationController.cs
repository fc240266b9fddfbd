/*
 * Keeps an ordered list of replacement views, each paired with a condition that receives the type
 * of the view currently shown, and runs a show action for the first one whose condition holds. The
 * constructor resolves its services from the container and then fills the list, so the list is
 * complete before any public call. Callers must then attach a show action to each view type with
 * AssociateViewWithShowAction. Navigation code calls TryToShowReplacementView to scan the list in
 * order, or ShowViewIfNecessary to check a single view type. IsNavigationToDashboardWillBeReplaced
 * only evaluates the conditions against DashboardView and shows nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.EULA.View;
using NorveVia.Ksde.UI.FRW.View;
using NorveVia.Ksde.UI.MainWindow.View;
using NorveVia.Ksde.UI.Services.Activation;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Services.VpnProviderMode.EmergencyChange;
using NorveVia.Ksde.UI.Ucp.Service.AutoRegistration;
using NorveVia.Ksde.UI.Ucp.View;
using NorveVia.Ksde.UI.Tutorial.Service;
using NorveVia.Ksde.UI.Tutorial.View;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Ksde.UI.Licensing.View;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Core.Agreements;
using NorveVia.Ksde.UI.Activation.View;
using System.Windows;
namespace NorveVia.Ksde.UI.Services.ViewNavigation {

  /// <summary>
  /// Controller that provides methods to show replacement view if necessary
  /// </summary>
  public sealed class ReplacementViewNavigationController {
	/// <summary>
	/// Tracer for this components.
	/// </summary>
	private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.ViewNavigation);
    /// <summary>
    /// Keyed by NavigationReplacementView, whose equality uses only the view type, so every
    /// registered entry with the same type shares one action, and associating the same type again
    /// replaces the earlier action.
    /// </summary>
    private readonly Dictionary<NavigationReplacementView, Action> _viewShowActionMap =
      new Dictionary<NavigationReplacementView, Action>();
    /// <summary>
    /// Registration order is priority order: TryToShowReplacementView stops at the first entry
    /// whose condition holds.
    /// </summary>
    private readonly List<NavigationReplacementView> _registeredViews = new List<NavigationReplacementView>();
    private readonly PreinstalledCodeActivationService _preinstalledCodeActivationService;
    private readonly FrontlineProductActivationArtifactsHandler _frontlineProductActivationArtifactsHandler;
    private readonly ISmartProtectionAgreementStateProvider _smartProtectionAgreementStateProvider;
    private readonly AgreementsManager _agreementManager;
    private readonly RegionalInfoProvider _regionalInfoProvider;
    private readonly VpnProviderModeFacade _vpnProviderModeFacade;
    private readonly UcpAutoRegistrationService _ucpAutoRegistrationService;
    private readonly LicenseStateService _licenseStateService;
    private readonly GuiBlockingChecker _guiBlockingChecker;
    private readonly VpnProviderEmergencyChangeLogic _vpnProviderEmergencyChangeLogic;
    private readonly Lazy<UserGuideService> _userGuideService;
    public ReplacementViewNavigationController( IUnityContainer container ) {
      Guard.ArgumentIsNotNull( container );
      // UserGuideService is not resolved here; it is resolved the first time a condition reaches
      // _userGuideService.Value, and because the conditions use &&, that happens only once the
      // checks before it have passed.
      _userGuideService = new Lazy<UserGuideService>( container.Resolve<UserGuideService> );
      _ucpAutoRegistrationService = container.Resolve<UcpAutoRegistrationService>();
      _licenseStateService = container.Resolve<LicenseStateService>();
      _preinstalledCodeActivationService = container.Resolve<PreinstalledCodeActivationService>();
      _frontlineProductActivationArtifactsHandler = container.Resolve<FrontlineProductActivationArtifactsHandler>();
      _smartProtectionAgreementStateProvider = container.Resolve<ISmartProtectionAgreementStateProvider>();
      _agreementManager = container.Resolve<AgreementsManager>();
      _regionalInfoProvider = container.Resolve<RegionalInfoProvider>();
      _vpnProviderModeFacade = container.Resolve<VpnProviderModeFacade>();
      _guiBlockingChecker = container.Resolve<GuiBlockingChecker>();
      _vpnProviderEmergencyChangeLogic = container.Resolve<VpnProviderEmergencyChangeLogic>();
      // The conditions capture this and read the fields each time they are evaluated, so they
      // always see the services' current state rather than the state at construction.
      SetReplacementViewsToShowConditions();
    }

    /// <summary>
    /// Assigns action to show replacement view
    /// </summary>
    /// <typeparam name="TView">View type</typeparam>
    /// <param name="showAction">Show action</param>
    public void AssociateViewWithShowAction<TView>( Action showAction ) where TView : FrameworkElement =>
      _viewShowActionMap[GetRegisteredView( typeof(TView) )] = showAction;

    /// <summary>
    /// To show one of the replacement views if it shown first time and current showing view is <typeparamref name="TCurrentShowingView"/>
    /// </summary>
    public bool TryToShowReplacementView<TCurrentShowingView>() where TCurrentShowingView : FrameworkElement {
      // Entries after the first one that is shown are not evaluated, so their service queries are
      // not run on that call.
      foreach ( NavigationReplacementView view in _registeredViews ) {
        if ( TryToShowView( view, typeof(TCurrentShowingView) ) )
          return true;
      }

      // Also reached when no condition holds, in which case no action has run and the caller keeps
      // its normal navigation.
      return false;
    }

    /// <summary>
    /// Checks if registered replacement view type <typeparamref name="TView"/> should be shown and shows it.
    /// </summary>
    /// <typeparam name="TView">Registered replacement view type.</typeparam>
    /// <returns><see langword="true"/> if view has been shown, <see langword="false"/> otherwise.</returns>
    public bool ShowViewIfNecessary<TView>() where TView : FrameworkElement {
      // Only the first registered entry for TView is checked, so for types registered more than
      // once (VpnStatementView, UcpAutoRegistrationView, TutorialView) any later conditions are
      // ignored here; because no current view is passed, every CheckCurrentShowingViewIsNot test
      // in that condition passes.
      NavigationReplacementView viewToShow = GetRegisteredView( typeof(TView) );
      return TryToShowView( viewToShow );
    }

    /// <summary>
    /// Checks if navigation to <see cref="DashboardView"/> will be replaced.
    /// </summary>
    /// <returns><see langword="true"/> if navigation to <see cref="DashboardView"/> will be replaced,
    /// <see langword="false"/> otherwise.</returns>
    /// <remarks>
    /// After showing a "replacement" view, we <b>don't reset navigation stack</b> as we do after FRW.
    /// This creates the problem where navigation is replaced but the stack still shows <see cref="DashboardView"/>
    /// as the latest/current view.
    /// To fix it every direct or indirect navigation to <see cref="DashboardView"/> should be replaced with the
    /// "replacement" view if needed.
    /// </remarks>
    public bool IsNavigationToDashboardWillBeReplaced() => _registeredViews.Any( v => v.ShouldShow( typeof(DashboardView) ) );

    /// <para>NOTE: if such view of the same type is currently shown and
    /// we need to "refresh" the shown view, please see <see cref="ShowViewIfNecessary{TView}"/></para>
    private bool TryToShowView( NavigationReplacementView replacementView, Type currentShowingViewType = null ) {
      // The condition is evaluated again on every call, so the result depends on service state at
      // that moment.
      bool shouldBeShown = replacementView.ShouldShow( currentShowingViewType );
      Tracer.TraceInformation($"Check replacement view {replacementView.View.Name}, " +
        $"current showing view: {currentShowingViewType?.Name}, show condition: {shouldBeShown}");

      if ( !shouldBeShown )
        return false;

      Tracer.TraceInformation($"Showing replacement view {replacementView.View.Name}");

      // A view whose condition holds but which was never given an action is reported with its name
      // through Guard.Fail.
      if ( !_viewShowActionMap.TryGetValue( replacementView, out Action showAction ) )
        Guard.Fail( "There is no show action associated with replacement view {0}", replacementView.View.Name );

      // The action runs synchronously, before true is returned to the caller.
      showAction();
      return true;
    }

    private NavigationReplacementView GetRegisteredView( Type viewType ) {
      // Matches on exact type equality, so a subclass of a registered view is not found.
      NavigationReplacementView result = _registeredViews.FirstOrDefault( v => v.View == viewType );
      if ( result == null )
        Guard.Fail( "View {0} is not registered as replacement view", viewType.Name );

      return result;
    }

    /// <summary>
    /// Appends without checking for duplicates, which is how one view type can carry several
    /// independent conditions at different priorities.
    /// </summary>
    private void RegisterReplacementViewWithShowCondition<TView>( Func<Type, bool> showCondition )
      where TView : FrameworkElement =>
      _registeredViews.Add( new NavigationReplacementView( typeof(TView), showCondition ) );

    // NOTE!!! The place where replacement views conditions are set must not change state and have side effects.
    private void SetReplacementViewsToShowConditions() {
      // The three regional and provider blocking pages come first, so they take precedence over
      // every other replacement view.
      RegisterReplacementViewWithShowCondition<VpnProviderInfoWaitingView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<VpnProviderInfoWaitingView>( currentShowingViewType ) &&
        _guiBlockingChecker.NeedToBeBlockedWithRegionalInfo() );

      RegisterReplacementViewWithShowCondition<UnavailableRegionsView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<UnavailableRegionsView>( currentShowingViewType ) &&
        _guiBlockingChecker.NeedToBeBlockedWithUnavailableRegionsPage() );

      RegisterReplacementViewWithShowCondition<UnsupportedProviderView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<UnsupportedProviderView>( currentShowingViewType ) &&
        _guiBlockingChecker.NeedToBeBlockedWithUnsupportedProviderPage() );

      // This entry and the next are mutually exclusive on the emergency change State: this one
      // needs Active together with the PremiumToPremiumVpnStatement step, and the next one needs
      // State not Active.
      RegisterReplacementViewWithShowCondition<VpnStatementView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<VpnStatementView>( currentShowingViewType ) &&
        _vpnProviderEmergencyChangeLogic.State == VpnProviderEmergencyChangeLogicState.Active &&
        _vpnProviderEmergencyChangeLogic.Step == VpnProviderEmergencyChangeLogicStep.PremiumToPremiumVpnStatement );

      // A view implementing INavigatableInBlockedMode is never replaced by this entry; when the
      // current type is null, IsAssignableFrom returns false, so that part of the test passes.
      RegisterReplacementViewWithShowCondition<VpnStatementView>( currentShowingViewType => !typeof(INavigatableInBlockedMode).IsAssignableFrom( currentShowingViewType ) &&
        _vpnProviderEmergencyChangeLogic.State != VpnProviderEmergencyChangeLogicState.Active &&
        _vpnProviderModeFacade.IsGuiBlocked && _guiBlockingChecker.ViewCanBeInterrupted( currentShowingViewType,
        _licenseStateService.LicenseType, isManualInterruption: false ) &&
        _guiBlockingChecker.NeedToBeBlockedWithStatement( _licenseStateService.LicenseType ) );

      RegisterReplacementViewWithShowCondition<FirstRunWizardView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<FirstRunWizardView>( currentShowingViewType ) &&
        _userGuideService.Value.ShouldShowFrw );

      // UcpAutoRegistrationView is registered twice with different sources: this entry uses the
      // service's own parameters and is checked before ActivationView, while the later entry uses
      // the artifacts' credentials and is checked after it.
      RegisterReplacementViewWithShowCondition<UcpAutoRegistrationView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<UcpAutoRegistrationView>( currentShowingViewType ) &&
        CheckCurrentShowingViewIsNot<MyDaldarioAgreementView>( currentShowingViewType ) &&
        _ucpAutoRegistrationService.AutoRegistrationParameters.HasValue );

      // Shown when either source supplies activation parameters, but never while
      // MyDaldarioAgreementView is the current view.
      RegisterReplacementViewWithShowCondition<ActivationView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<ActivationView>( currentShowingViewType ) &&
        CheckCurrentShowingViewIsNot<MyDaldarioAgreementView>( currentShowingViewType ) &&
        ( _preinstalledCodeActivationService.ActivationParameters.HasValue ||
         _frontlineProductActivationArtifactsHandler.Artifacts.CodeActivation.HasValue ) );

      RegisterReplacementViewWithShowCondition<UcpAutoRegistrationView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<UcpAutoRegistrationView>( currentShowingViewType ) &&
        CheckCurrentShowingViewIsNot<MyDaldarioAgreementView>( currentShowingViewType ) &&
        _frontlineProductActivationArtifactsHandler.Artifacts.AutoRegistrationCredentials.HasValue );

      // Like the blocked-mode statement entry, but it also skips when LicenseView is already shown
      // and asks the checker for the license page instead.
      RegisterReplacementViewWithShowCondition<LicenseView>( currentShowingViewType =>
        !typeof(INavigatableInBlockedMode).IsAssignableFrom( currentShowingViewType ) &&
        CheckCurrentShowingViewIsNot<LicenseView>( currentShowingViewType ) && _vpnProviderModeFacade.IsGuiBlocked &&
        _guiBlockingChecker.ViewCanBeInterrupted( currentShowingViewType,
        _licenseStateService.LicenseType, isManualInterruption: false ) &&
        _guiBlockingChecker.NeedToBeBlockedWithLicense( _licenseStateService.LicenseType ) );

      // This blocked-mode tutorial stays hidden while any activation parameters are pending, so it
      // cannot appear before ActivationView has handled them.
      RegisterReplacementViewWithShowCondition<TutorialView>( currentShowingViewType =>
        !typeof(INavigatableInBlockedMode).IsAssignableFrom( currentShowingViewType ) && _vpnProviderModeFacade.IsGuiBlocked &&
        _guiBlockingChecker.ViewCanBeInterrupted( currentShowingViewType, _licenseStateService.LicenseType,
        isManualInterruption: false ) &&
        _guiBlockingChecker.NeedToBeBlockedWithTutorial( _licenseStateService.LicenseType ) &&
        !_preinstalledCodeActivationService.ActivationParameters.HasValue &&
        !_frontlineProductActivationArtifactsHandler.Artifacts.CodeActivation.HasValue );

      // This second TutorialView entry is driven by the user guide rather than by GUI blocking,
      // and it also skips when the first-run wizard is the current view.
      RegisterReplacementViewWithShowCondition<TutorialView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<TutorialView>( currentShowingViewType ) &&
        CheckCurrentShowingViewIsNot<FirstRunWizardView>( currentShowingViewType ) &&
        _guiBlockingChecker.ViewCanBeInterrupted( currentShowingViewType, _licenseStateService.LicenseType,
        isManualInterruption: false ) &&
        _userGuideService.Value.ShouldShowTutorial );

      // Registered last, so it is shown only when no earlier condition holds, and only in a GDPR
      // region.
      RegisterReplacementViewWithShowCondition<SmartProtectionAgreementView>( currentShowingViewType =>
        CheckCurrentShowingViewIsNot<SmartProtectionAgreementView>( currentShowingViewType ) &&
        _agreementManager.IsGdprRegion &&
        _smartProtectionAgreementStateProvider.ShouldAcceptForForceDisabledSetting() );
    }

    /// <summary>
    /// A null current type counts as "not that view", so the test passes; for example, with current
    /// LicenseView and TCheckingView LicenseView, the result is false.
    /// </summary>
    private bool CheckCurrentShowingViewIsNot<TCheckingView>( Type currentShowingViewType )
      where TCheckingView : FrameworkElement =>
      currentShowingViewType == null ||
      currentShowingViewType != typeof(TCheckingView);

    /// <summary>
    /// Pairs a view type with its show condition; two instances are equal whenever their view types
    /// are equal, whatever their conditions.
    /// </summary>
    private sealed class NavigationReplacementView {
      private readonly Func<Type, bool> _showCondition;
      public NavigationReplacementView( Type view, Func<Type, bool> showCondition ) {
        View = view;
        _showCondition = showCondition;
      }

      public Type View { get; }

      /// <summary>
      /// Invokes the stored condition with the current view type, which may be null.
      /// </summary>
      public bool ShouldShow( Type currentShowingView ) => _showCondition.Invoke( currentShowingView );

      public override bool Equals( object obj ) {
        if ( ReferenceEquals( null, obj ) )
          return false;
        if ( ReferenceEquals( this, obj ) )
          return true;

        var other = obj as NavigationReplacementView;
        // The as cast yields null for any object that is not a NavigationReplacementView, so such
        // objects compare unequal.
        return other != null && Equals( other );
      }

      /// <summary>
      /// The hash uses only View, matching Equals, so entries with the same type land on the same
      /// dictionary key; a null View hashes to 0.
      /// </summary>
      public override int GetHashCode() => View != null ? View.GetHashCode() : 0;
      /// <summary>
      /// Uses the static object.Equals, which is true when both types are null and otherwise
      /// compares them with Type equality.
      /// </summary>
      private bool Equals( NavigationReplacementView other ) => Equals( View, other.View );
    }
  }
}
