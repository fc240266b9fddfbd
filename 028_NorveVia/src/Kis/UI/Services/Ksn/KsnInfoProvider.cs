/*
 * Tracks the state of the cloud reputation service for the UI and keeps its latest statistics,
 * raising events when the state, the request-filtering flag or the statistics change.
 * SubscribeKsnEvents attaches to status, agreement, license and protection-level events and then
 * replays current availability and stat data; each change starts UpdateCloudInfo on a task.
 * UpdateCloudInfo checks agreement, license and availability in that order and sets an offline
 * state on the first failure. If all checks pass, it reads cached cloud info and, when needed,
 * starts one asynchronous request whose answer returns through the ICloudInfoHandler methods.
 * UnsubscribeKsnEvents disposes the subscription created by SubscribeKsnEvents, so it must be
 * called after it.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services.Ksn;

public sealed class KsnInfoProvider
: ICloudInfoHandler
, IUnknownInterface
{
  public KsnInfoProvider(
    ICloudInfoService cloudInfoService,
    IActiveLicenseStateProvider licenseStateProvider,
    IKsnStatusProvider ksnStatusProvider,
    IKsnAgreementService ksnAgreementService,
    IProtectionLevelProvider protectionLevelProvider)
  {
    _cloudInfoService       = cloudInfoService.EnsureArgumentIsNotNull();
    _licenseStateProvider   = licenseStateProvider.EnsureArgumentIsNotNull();
    _ksnStatusProvider      = ksnStatusProvider.EnsureArgumentIsNotNull();
    _ksnAgreementService    = ksnAgreementService.EnsureArgumentIsNotNull();
    _protectionLevelProvider = protectionLevelProvider.EnsureArgumentIsNotNull();

    // Both values are captured at construction, so IsHipsRequestsFiltered and the availability
    // flag have values before any subscription exists.
    _isHipsRequestsFiltered = _ksnStatusProvider.IsHipsRequestsFiltered();

    _isKsnAvailable = GetKsnAvailability();
    Trace.TraceInformation($"Available: {_isKsnAvailable}");
  }

  public KsnState KsnState
  {
    get => _ksnState;
    // The lock serializes state writes coming from concurrent update tasks. Assigning the current
    // value returns early, so KsnStateChanged fires only on a real transition, and it is raised
    // while the lock is still held.
    private set
    {
      lock (_ksnStateLock)
      {
        if (_ksnState == value)
          return;

        Trace.TraceInformation($"State: {value}");

        _ksnState = value;
        KsnStateChanged?.Invoke(this, new DataEventArgs<KsnState>(value));
      }
    }
  }

  public event DataEventHandler<KsnState>            KsnStateChanged;
  public event DataEventHandler<bool>                KsnStatDataChanged;
  public event DataEventHandler<CloudInfoStatistics> CloudInformationChanged;

  public bool                   IsHipsRequestsFiltered => _isHipsRequestsFiltered;
  public CloudInfoStatistics    CloudInformation { get; private set; } = new CloudInfoStatistics();

  /// <summary>
  /// QueryInterface throws NotSupportedException for every T.
  /// </summary>
  [PublicAPI]
  public T QueryInterface<T>() => throw new NotSupportedException();

  public void SubscribeKsnEvents()
  {
    // The subscription object is kept so that UnsubscribeKsnEvents can dispose it.
    _ksnStatusSubscription = _ksnStatusProvider.Subscribe();

    _ksnStatusSubscription.KsnAvailableEvent     += OnKsnAvailable;
    _ksnStatusSubscription.KsnStatDataChangedEvent += OnKsnStatDataChanged;
    _ksnAgreementService.OnAgreementAcceptanceChanged += OnKsnAgreementStatusChanged;

    _licenseStateProvider.LicenseStateChanged     += OnLicenseStateChanged;
    _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;

    // эмулируем получение данных о текущей доступности KSN и статистике запросов
    OnKsnAvailable(GetKsnAvailability());
    OnKsnStatDataChanged();
  }

  public void UnsubscribeKsnEvents()
  {
    _ksnStatusSubscription.Dispose();
    _ksnStatusSubscription = null;

    _ksnAgreementService.OnAgreementAcceptanceChanged -= OnKsnAgreementStatusChanged;

    _licenseStateProvider.LicenseStateChanged       -= OnLicenseStateChanged;
    _protectionLevelProvider.ProtectionLevelChanged -= OnProtectionLevelChanged;
  }

  public void UpdateCloudInfo()
  {
    // Cloud info is queried only when all checks in CheckKsnEnabled pass; otherwise
    // CheckKsnEnabled has already set KsnState to the matching offline reason.
    if (CheckKsnEnabled())
      TryGetCachedCloudInfo();
  }

  private bool CheckKsnEnabled()
  {
    // The check order sets which reason wins: with the agreement declined and no connection, the
    // state becomes OfflineDueToAgreement rather than OfflineDueToInternetConnection.
    if (!_ksnAgreementService.IsAgreementAccepted)
    {
      Trace.TraceInformation("KSN is disabled by agreement");
      KsnState = KsnState.OfflineDueToAgreement;
      return false;
    }

    if (IsKsnDisabledDueToLicense())
    {
      Trace.TraceInformation("KSN is disabled due license");
      KsnState = KsnState.OfflineDueToLicense;
      return false;
    }

    if (!_isKsnAvailable)
    {
      Trace.TraceInformation("KSN is not available");
      KsnState = KsnState.OfflineDueToInternetConnection;
      return false;
    }

    return true;
  }

  private bool IsKsnDisabledDueToLicense()
  {
    // Downgrade mode counts as a license block without asking the service. Otherwise a cached-info
    // query returning CloudInfoIsNotAllowed means blocked, and the response it fills is discarded.
    if (_protectionLevelProvider.IsDowngradeMode)
      return true;
    ResponseV1 response = new ResponseV1();
    ResultCode result = _cloudInfoService.TryGetActualEx(ref response);
    return ResultCode.CloudInfoIsNotAllowed == result;
  }

  private void OnKsnStatDataChanged()
  {
    Trace.TraceInformation("KSN stat data is changed");
    // The flag is read again from the status provider rather than taken from the event, and the
    // event carries the newly read value.
    _isHipsRequestsFiltered = _ksnStatusProvider.IsHipsRequestsFiltered();
    KsnStatDataChanged?.Invoke(this, new DataEventArgs<bool>(_isHipsRequestsFiltered));
  }

  private void OnKsnAvailable(bool available)
  {
    Trace.TraceInformation($"KSN is {(available ? "available" : "not available")}");

    _isKsnAvailable = available;
    // UpdateCloudInfo runs on a separate task, so this handler returns without waiting for the
    // cloud query; the three change handlers below do the same.
    Task.Factory.StartNew(UpdateCloudInfo);
  }

  private void OnProtectionLevelChanged(object sender, EventArgs e)
  {
    Trace.TraceInformation("Protection level changed");
    Task.Factory.StartNew(UpdateCloudInfo);
  }

  private void OnLicenseStateChanged(object sender, EventArgs eventArgs)
  {
    Trace.TraceInformation("License state changed");
    Task.Factory.StartNew(UpdateCloudInfo);
  }

  private void OnKsnAgreementStatusChanged()
  {
    Trace.TraceInformation("Ksn agreement status changed");
    Task.Factory.StartNew(UpdateCloudInfo);
  }

  private void TryGetCachedCloudInfo()
  {
    ResponseV1 response = new ResponseV1();
    ResultCode result = _cloudInfoService.TryGetActualEx(ref response);
    Trace.TraceInformation($"Try get actual cloud info result: {result}");

    // True shows the cached data as is. Do_It_On_Your_Own_Risk shows the cached data and still
    // asks for fresh data. Any other code sets Connecting and asks for fresh data.
    switch (result)
    {
      case ResultCode.True:
        SetCloudInfo(response);
        break;

      case ResultCode.Do_It_On_Your_Own_Risk:
        SetCloudInfo(response);
        GetCloudInfo();
        break;

      default:
        KsnState = KsnState.Connecting;
        GetCloudInfo();
        break;
    }
  }

  private void SetCloudInfo(ResponseV1 cloudInfo)
  {
    Trace.TraceInformation("Set cloud info");

    // Any data, cached or delivered by the callback, sets Online first. CloudInformation is then
    // replaced with a new object copied field by field from the response before the change is
    // announced.
    KsnState = KsnState.Online;
    CloudInformation = new CloudInfoStatistics
    {
      BlockedThreats        = cloudInfo.BlockedThreats,
      CategorizedFileCounter = cloudInfo.CategorizedFileCounter,
      KnownFilesPercentage   = cloudInfo.KnownFilesPercentage,
      KnownHostsPercentage   = cloudInfo.KnownHostsPercentage,
      MalwareApplications    = cloudInfo.MalwareApplications,
      ProtectedUsers         = cloudInfo.ProtectedUsers,
      ResponseTimestamp      = cloudInfo.ResponseTimestamp,
      TotalFiles             = cloudInfo.TotalFiles,
      WhiteApplications      = cloudInfo.WhiteApplications
    };

    CloudInformationChanged?.Invoke(this, new DataEventArgs<CloudInfoStatistics>(CloudInformation));
  }

  private void GetCloudInfo()
  {
    // The lock guards the in-progress check, so concurrent update tasks start at most one AsyncGet
    // until the flag is cleared by a handler callback or by a rejected request below.
    lock (_cloudInfoRequestLock)
    {
      if (_isCloudInfoRequestInProgress)
      {
        Trace.TraceInformation("Skip cloud request because it is in progress");
        return;
      }

      _isCloudInfoRequestInProgress = true;
    }

    var result = _cloudInfoService.AsyncGet(this);
    Trace.TraceInformation($"Request cloud info result: {result}");

    // When the request is not accepted, the flag is cleared at once, so a later update can try
    // again.
    if (result != ResultCode.True)
      _isCloudInfoRequestInProgress = false;
  }

  private bool GetKsnAvailability()
  {
    // Only True means available. The two trace connection codes are treated as an expected offline
    // case and logged as information; any other code is logged as an error and also treated as
    // unavailable.
    _ksnStatusProvider.ArgumentIsNotNull();
    var result = _ksnStatusProvider.IsKsnAvailable();
    if (ResultCode.True == result)
    {
      Trace.TraceInformation("KSN is available");
      return true;
    }

    if (ResultCode.Kl2TraceClientConnectError == result || ResultCode.Kl2TraceIsNotConnected == result)
    {
      Trace.TraceInformation($"KSN is not available. Result code: {result}");
      return false;
    }

    Trace.TraceError($"Failed to check KSN availability. Result code: {result}");
    return false;
  }

  bool ICloudInfoHandler.HandleCloudInfo(ResponseV1 cloudInfo)
  {
    // Clearing the flag before publishing lets the next update start a new request.
    _isCloudInfoRequestInProgress = false;
    SetCloudInfo(cloudInfo);
    return true;
  }

  bool ICloudInfoHandler.NoDataAvailable()
  {
    _isCloudInfoRequestInProgress = false;
    // A request that returns no data is shown to the UI as lost connectivity.
    KsnState = KsnState.OfflineDueToInternetConnection;
    return true;
  }

  private static readonly ComponentTracer    Trace = ComponentTracer.Get("Ksn");
  private readonly        ICloudInfoService  _cloudInfoService;
  private readonly        IActiveLicenseStateProvider  _licenseStateProvider;
  private readonly        IKsnStatusProvider _ksnStatusProvider;
  private readonly        IKsnAgreementService _ksnAgreementService;
  private readonly        IProtectionLevelProvider _protectionLevelProvider;
  /// <summary>
  /// Initial state before any check; the first different value assigned raises KsnStateChanged.
  /// </summary>
  private                 KsnState           _ksnState = KsnState.OfflineDueToInternetConnection;
  private                 bool               _isKsnAvailable;
  private                 bool               _isHipsRequestsFiltered;
  /// <summary>
  /// Set while an AsyncGet request is outstanding; read under _cloudInfoRequestLock in
  /// GetCloudInfo.
  /// </summary>
  private                 bool               _isCloudInfoRequestInProgress;
  private readonly        object             _ksnStateLock = new object();
  private readonly        object             _cloudInfoRequestLock = new object();
  private                 KsnStatusEvent? _ksnStatusSubscription;
}
