/*
 * Backs the integration-service settings page and hands its settings state to
 * KsvlaViisSettingsConfigurationOnPageLogic. Commit and Discard clear the page's alert flags and
 * forward to that logic. Activate subscribes to the logic's events and Deactivate removes the
 * subscriptions; any property change on the logic re-evaluates Commit and Cancel. A navigation
 * request is confirmed at once if the logic is in its initial state. Otherwise the continuation is
 * stored and invoked with true on the UI thread when configuration finishes or is canceled.
 */
using System;
using System.ComponentModel;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla.ViisConfiguration;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla;

public sealed class KsvlaViisComponentViewModel : KsvlaSettingsPageWithViisConfigurationBaseViewModel, IKsvlaViisSettingsConfiguratorOnPage, IActivationAware, IConfirmNavigationRequest
{
    /// <summary>
    /// Holds at most one pending navigation continuation; a newer request overwrites an older one.
    /// </summary>
    private Action<bool> _continuationCallback;

    private bool _badViisSettings;
    private bool _isShowValidationAlert;
    private ResultCode _lastErrorCode;
    public override bool IsNeedCheckSvmDiscoveryMethod { get; } = true;

    public KsvlaViisComponentViewModel(Func<IKsvlaViisSettingsConfiguratorOnPage, KsvlaViisSettingsConfigurationOnPageLogic> settingsConfigurationLogicFactory,
                                       IKesSettingsManager settingsManager,
                                       IKsvlaService ksvlaService)
        : base(settingsManager, ksvlaService)
    {
        // The logic receives this instance so it can report through OnViisAddressInvalid and
        // OnUnableToConnectToViisWithError.
        ViisSettingsConfigurationLogic = settingsConfigurationLogicFactory.EnsureArgumentIsNotNull().Invoke(this);
    }

    /// <summary>
    /// The page counts as unsaved if either the configuration logic or the base has pending
    /// changes.
    /// </summary>
    public override bool HasUncommitedChanges => ViisSettingsConfigurationLogic.HasUncommitedChanges || base.HasUncommitedChanges;
    public KsvlaViisSettingsConfigurationOnPageLogic ViisSettingsConfigurationLogic { get; }

    public bool IsShowValidationAlert
    {
        get => _isShowValidationAlert;
        private set => SetProperty(ref _isShowValidationAlert, value);
    }

    public bool BadViisSettings
    {
        get => _badViisSettings;
        private set => SetProperty(ref _badViisSettings, value);
    }

    public ResultCode LastErrorCode
    {
        get => _lastErrorCode;
        private set => SetProperty(ref _lastErrorCode, value);
    }

    public void Activate()
    {
        // Must be paired with Deactivate. Without these subscriptions a stored navigation
        // continuation is never invoked.
        ViisSettingsConfigurationLogic.PropertyChanged += OnConfigurationLogicPropertyChanged;
        ViisSettingsConfigurationLogic.ConfigurationFinished += OnConfigurationFinished;
        ViisSettingsConfigurationLogic.ConfigurationCanceled += OnConfigurationCanceled;
    }

    public void Deactivate()
    {
        ViisSettingsConfigurationLogic.PropertyChanged -= OnConfigurationLogicPropertyChanged;
        ViisSettingsConfigurationLogic.ConfigurationFinished -= OnConfigurationFinished;
        ViisSettingsConfigurationLogic.ConfigurationCanceled -= OnConfigurationCanceled;
    }

    public override void Discard()
    {
        // Both error indicators are cleared before the logic drops its changes.
        BadViisSettings = false;
        IsShowValidationAlert = false;
        ViisSettingsConfigurationLogic.Discard();
    }

    public override void Commit()
    {
        BadViisSettings = false;
        IsShowValidationAlert = false;
        ViisSettingsConfigurationLogic.Commit();
    }

    public void OnViisAddressInvalid()
    {
        IsShowValidationAlert = true;
    }

    public void OnUnableToConnectToViisWithError(ResultCode errorCode)
    {
        // The error stays shown until Commit or Discard clears BadViisSettings; LastErrorCode
        // itself is not reset.
        BadViisSettings = true;
        LastErrorCode = errorCode;
    }

    /// <summary>
    /// Replaces the base rule entirely. Commit needs pending changes and also requires the logic to
    /// be back in its initial state, so it is unavailable mid-configuration.
    /// </summary>
    public override bool CanCommit() => ViisSettingsConfigurationLogic.HasUncommitedChanges && ViisSettingsConfigurationLogic.IsInInitialState;

    protected override bool CanCancel() => ViisSettingsConfigurationLogic.HasUncommitedChanges;

    private void OnConfigurationLogicPropertyChanged(object sender, PropertyChangedEventArgs e) => RaiseCanExecuteCommitOrCancelChanged();

    private void OnConfigurationFinished()
    {
        // The handler is marshaled to the UI thread. The callback is nulled after use so it runs
        // only once.
        InUiAsync(() =>
                  {
                      Tracer.TraceInformation("Configuration finished");
                      if (_continuationCallback != null)
                      {
                          Tracer.TraceInformation("Invoke continuation callback in configuration finished handler");
                          _continuationCallback(obj: true);
                          _continuationCallback = null;
                      }
                  });
    }

    private void OnConfigurationCanceled()
    {
        InUiAsync(() =>
                  {
                      Tracer.TraceInformation("Configuration canceled");
                      if (_continuationCallback != null)
                      {
                          Tracer.TraceInformation("Invoke continuation callback in configuration canceled handler");
                          // Cancellation also passes true, so a held navigation proceeds whether
                          // configuration finished or was canceled.
                          _continuationCallback(obj: true);
                          _continuationCallback = null;
                      }
                  });
    }

    #region IConfirmNavigationRequest

    void IConfirmNavigationRequest.ConfirmNavigationRequest(
        NavigationContext navigationContext,
        Action<bool> continuationCallback)
    {
        Tracer.TraceInformation($"Confirm navigation request. IsInInitialState: {ViisSettingsConfigurationLogic.IsInInitialState}");
        // Navigation is held only while configuration is in progress.
        if (ViisSettingsConfigurationLogic.IsInInitialState)
        {
            continuationCallback(obj: true);
        }
        else
        {
            _continuationCallback = continuationCallback;
        }
    }

    #endregion IConfirmNavigationRequest

    #region INavigationAware

    void INavigationAware.OnNavigatedTo(NavigationContext navigationContext) { }
    /// <summary>
    /// Returning true lets navigation reuse this same instance rather than create a new one.
    /// </summary>
    bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;
    void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext) { }

    #endregion INavigationAware
}
