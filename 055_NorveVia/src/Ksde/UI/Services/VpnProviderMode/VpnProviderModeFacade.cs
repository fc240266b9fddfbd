/*
 * Works out which GUI mode to show for the VPN provider, and whether the GUI is blocked. It
 * decides from the promoted provider and its source, the accepted statement and the license state.
 * GuiMode is computed again on every read from the current service values, not cached.
 * VpnProviderModeChanged is raised when statement acceptance changes, when the promotable provider
 * changes, and when the request made during initialization calls back. The last two also mark the
 * service initialized and reset regional info.
 */
using System;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.PromotableVpnProvider;
using NorveVia.Ksde.UI.Services.RequireInitialization;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.VpnProviderMode;

public sealed class VpnProviderModeFacade : BaseRequireInitializationService
{
  public event Action VpnProviderModeChanged = delegate { };
 
  /// <summary>
  /// No cached value: each read calls CalculateGuiMode and writes a trace line, and the Is...Mode
  /// properties below read it again each time.
  /// </summary>
  public GuiVpnProviderMode GuiMode => CalculateGuiMode(
    _promotableVpnProviderService.VpnProvider, _promotableVpnProviderService.VpnProviderSource);
 
  public bool IsUnavailableRegionsMode => GuiMode == GuiVpnProviderMode.UnavailableRegions;
 
  public bool IsUnsupportedProviderMode => GuiMode == GuiVpnProviderMode.UnsupportedProvider;
 
  /// <summary>
  /// True for either UnavailableRegions or UnsupportedProvider.
  /// </summary>
  public bool IsUnavailableMode => IsUnavailableRegionsMode || IsUnsupportedProviderMode;

  public bool IsGuiBlocked
  {
    get
    {
      // Neutral and both unavailable modes block the GUI whatever the license state.
      if (GuiMode == GuiVpnProviderMode.Neutral
        || IsUnavailableMode)
      {
        return true;
      }
      else if (_licenseStateService.IsInitialized
               && !_licenseStateService.LicenseType.IsActivationInProgressLicense)
      {
        return _licenseStateService.LicenseType.IsGuiBlocking()
               || _readinessStateProvider.GetState() == ReadinessState.NoLicense;
      }

      // An uninitialized license, or an activation in progress, leaves a provider mode unblocked.
      return false;
    }
  }
  
  public VpnProviderModeFacade(
    VpnStatementProviderWrapper vpnStatementProviderWrapper,
    LicenseStateService licenseStateService,
    IVpnReadinessStateProvider readinessStateProvider,
    PromotableVpnProviderService promotableVpnProviderService,
    RegionalInfoProvider regionalInfoProvider)
    : base(TraceComponents.VpnProvider)
  {
    _vpnStatementProviderWrapper = vpnStatementProviderWrapper.EnsureArgumentIsNotNull();
    _licenseStateService = licenseStateService.EnsureArgumentIsNotNull();
    _readinessStateProvider = readinessStateProvider.EnsureArgumentIsNotNull();
    _promotableVpnProviderService = promotableVpnProviderService.EnsureArgumentIsNotNull();
    _regionalInfoProvider = regionalInfoProvider.EnsureArgumentIsNotNull();
    
    _vpnStatementProviderWrapper.VpnStatementsAcceptanceChanged += OnVpnStatementAcceptanceChanged;
    _promotableVpnProviderService.VpnProviderChanged += OnPromotableProviderChanged;
  }
  
  /// <summary>
  /// The request's callback goes to OnVpnProviderModeReceived, which marks the service initialized.
  /// </summary>
  protected override void TryInitializationCore() =>
    _promotableVpnProviderService.RequestVpnProviderAsync(OnVpnProviderModeReceived);

  private void OnVpnStatementAcceptanceChanged()
  {
    Tracer.TraceInformation($"Received an {nameof(_vpnStatementProviderWrapper.VpnStatementsAcceptanceChanged)} event. " +
                            $"Need to recalculate GUI mode.");
    // Unlike a provider change, this only notifies listeners: it neither resets regional info nor
    // marks the service initialized.
    VpnProviderModeChanged();
  }
  
  private void OnPromotableProviderChanged(object? _, VpnProviderChangedEventArgs eventArgs)
  {
    Guard.ArgumentIsNotNull(eventArgs);
    Tracer.TraceInformation($"Received an {nameof(_promotableVpnProviderService.VpnProviderChanged)} event. " +
                            $"Data from event: [{eventArgs.Dump()}]. Need to recalculate GUI mode.");
    OnPromotableProviderChanged();
  }

  private void OnPromotableProviderChanged()
  {
    // The provider change event and the initial callback both end here, so whichever arrives first
    // completes initialization.
    SetInitialized();
    _regionalInfoProvider.ResetRegonalInfo();
    VpnProviderModeChanged();
  }
  
  private GuiVpnProviderMode CalculateGuiMode(VpnProvider? promotableVpnProvider, VpnProviderSource? promotedVpnProviderSource)
  {
    // Order matters: a null provider is first classified by its source. For example, a null
    // provider with source Calculated gives UnavailableRegions even when no statement is accepted.
    if (promotableVpnProvider == null && promotedVpnProviderSource == VpnProviderSource.Calculated)
    {
      Tracer.TraceInformation($"Can't get promoted provider due to all regional providers are disabled. " +
                              $"The gui mode is {GuiVpnProviderMode.UnavailableRegions}");
      return GuiVpnProviderMode.UnavailableRegions;
    }
    if (promotableVpnProvider == null && promotedVpnProviderSource == VpnProviderSource.License)
    {
      Tracer.TraceInformation($"There is an unknown provider in license. The gui mode is {GuiVpnProviderMode.UnsupportedProvider}");
      return GuiVpnProviderMode.UnsupportedProvider;
    }
    // Checked before the null-provider fallback, so a null provider with any other source and no
    // accepted statement yields Neutral without an error trace.
    if (_vpnStatementProviderWrapper.AcceptedVpnStatement == null)
    {
      Tracer.TraceInformation($"There is no accepted vpn statement. The gui mode is {GuiVpnProviderMode.Neutral}.");
      return GuiVpnProviderMode.Neutral;
    }
    // Reached only with a null provider whose source is neither Calculated nor License (a null
    // source included) while a statement is accepted.
    if (promotableVpnProvider == null)
    {
      Tracer.TraceError($"Unexpected behavior promoted provider must to be not null. The gui mode is {GuiVpnProviderMode.Neutral}");
      return GuiVpnProviderMode.Neutral;
    }

    return promotableVpnProvider.Value.ToGuiVpnProvider();
  }
  
  private void OnVpnProviderModeReceived(NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderMode mode)
  {
    Tracer.TraceInformation($"Recieved callback. The vpn provider = {mode.VpnProvider}, the source = {mode.Source}. Need to recalculate GUI mode.");
    // The mode argument is only logged; GuiMode reads the provider service's values again.
    OnPromotableProviderChanged();
  }

  private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;
  private readonly LicenseStateService _licenseStateService;
  private readonly IVpnReadinessStateProvider _readinessStateProvider;
  private readonly PromotableVpnProviderService _promotableVpnProviderService;
  private readonly RegionalInfoProvider _regionalInfoProvider;
}
