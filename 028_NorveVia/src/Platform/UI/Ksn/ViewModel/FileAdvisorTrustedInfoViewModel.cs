/*
 * Gathers a file's signature details and its cloud reputation data and exposes them as bindable
 * properties for a file advisor view. The constructor starts two queries at once: a signature
 * lookup on a worker task and a cloud lookup from the service. A continuation that runs when both
 * finish applies their results in a fixed order: signature first, then cloud data, then the
 * private network flag. Several read-only properties are computed from others, so each setter of
 * an input also raises change notifications for the computed properties that read it. QueryState
 * moves from Connecting to HasResponse or Failed once the cloud result is applied.
 */
using System;
using NorveVia.Kis.UI.Services.Ksn;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.UI.Ksn.Enums;
using NorveVia.Platform.UI.Ksn.Extensions;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

using NorveVia.Kis.UI.Services.ApplicationControl;
namespace NorveVia.Platform.UI.Ksn.ViewModel
{
  public sealed class FileAdvisorTrustedInfoViewModel : BaseViewModel
  {
    /// <summary>
    /// Returns before any result arrives, so the properties keep their defaults until the
    /// continuation in GetTrustedInfoAsync runs. filePath is not checked here and is passed to both
    /// service queries as given.
    /// </summary>
    public FileAdvisorTrustedInfoViewModel(FileAdvisorService fileAdvisorService, IKsnNetworkStatusProvider ksnNetworkStatusProvider, string filePath)
    {
      Guard.ArgumentIsNotNull(fileAdvisorService, nameof(fileAdvisorService));
      Guard.ArgumentIsNotNull(ksnNetworkStatusProvider, nameof(ksnNetworkStatusProvider));

      _fileAdvisorService = fileAdvisorService;
      _ksnNetworkStatusProvider = ksnNetworkStatusProvider;

      GetTrustedInfoAsync(filePath);
    }
    /// <summary>
    /// Visible only when crowd data is valid and the trust group is not UntrustedByKsn; the setters
    /// of both inputs raise its change notification.
    /// </summary>
    public bool IsUserCountVisible => IsWisdomOfCrowdsInfoAvailable && TrustGroup != TrustGroup.UntrustedByKsn;

    /// <summary>
    /// True when either the user rating or the trusted signature block can be shown; the setters of
    /// IsUserRateAvailable, IsSignatureInfoAvailable and IsSignatureInfoTrusted each raise its
    /// notification.
    /// </summary>
    public bool IsSecurityInfoAvailable => IsUserRateAvailable || ShouldShowSignatureInfo;

    public bool ShouldShowSignatureInfo => IsSignatureInfoAvailable && IsSignatureInfoTrusted;

    /// <summary>
    /// Set even for unsigned files, because InitializeSignatureInfo assigns it before checking
    /// IsSigned. The cloud step reads it later to pick the trust group and to hide the user rating.
    /// </summary>
    public bool IsSignatureInfoTrusted
    {
      get => _isSignatureInfoTrusted;
      private set => SetProperty(ref _isSignatureInfoTrusted, value, () =>
      {
        RaisePropertyChanged(nameof(ShouldShowSignatureInfo)); 
        RaisePropertyChanged(nameof(IsSecurityInfoAvailable));
      });
    }

    public bool IsSignatureInfoAvailable
    {
      get => _isSignatureInfoAvailable;
      private set => SetProperty(ref _isSignatureInfoAvailable, value, () =>
      {
        RaisePropertyChanged(nameof(ShouldShowSignatureInfo));
        RaisePropertyChanged(nameof(IsSecurityInfoAvailable));
      });
    }

    public bool IsUserRateAvailable
    {
      get => _isUserRateAvailable;
      private set => SetProperty(ref _isUserRateAvailable, value, () => RaisePropertyChanged(nameof(IsSecurityInfoAvailable)));
    }

    /// <summary>
    /// Stored as a fraction: InitializeGroupSharing scales each reported value by 0.01, so a
    /// reported 75 becomes 0.75.
    /// </summary>
    public double TrustedPercent
    {
      get => _trustedPercent;
      private set => SetProperty(ref _trustedPercent, value);
    }

    public double HiRestPercent
    {
      get => _hiRestPercent;
      private set => SetProperty(ref _hiRestPercent, value);
    }

    public double UntrustedPercent
    {
      get => _untrustedPercent;
      private set => SetProperty(ref _untrustedPercent, value);
    }

    public string SignerOrganization
    {
      get => _signerOrganization;
      private set => SetProperty(ref _signerOrganization, value);
    }

    public DateTime SignedTime
    {
      get => _signedTime;
      private set => SetProperty(ref _signedTime, value);
    }

    /// <summary>
    /// Replacing the list also recomputes IsDistributionAvailable: true for a non-empty list, false
    /// for an empty or null one.
    /// </summary>
    public ObservableCollection<GeoInfo> GeoSharingList
    {
      get => _geoSharingList;
      private set => SetProperty(ref _geoSharingList, value, () => IsDistributionAvailable = value?.Any() == true);
    }
    
    public bool IsDistributionAvailable
    {
      get => _isDistributionAvailable;
      private set => SetProperty(ref _isDistributionAvailable, value);
    }

    public bool IsPrivateKsn
    {
      get => _isPrivateKsn;
      private set => SetProperty(ref _isPrivateKsn, value);
    }

    /// <summary>
    /// Starts at Connecting from its field initializer, and GetTrustedInfoAsync sets it again. Only
    /// InitializeCloudInfo moves it on, so a missing signature result does not change it.
    /// </summary>
    public KsnQueryState QueryState
    {
      get => _queryState;
      private set => SetProperty(ref _queryState, value);
    }

    public TrustGroup TrustGroup
    {
      get => _trustGroup;
      private set => SetProperty(ref _trustGroup, value, () => RaisePropertyChanged(nameof(IsUserCountVisible)));
    }

    public KsnVerdict Verdict
    {
      get => _verdict;
      private set => SetProperty(ref _verdict, value);
    }

    public DateTime FirstRequest
    {
      get => _firstRequest;
      private set => SetProperty(ref _firstRequest, value);
    }

    public uint UsersCount
    {
      get => _usersCount;
      private set => SetProperty(ref _usersCount, value);
    }

    public bool IsWisdomOfCrowdsInfoAvailable
    {
      get => _isWisdomOfCrowdsInfoAvailable;
      private set => SetProperty(ref _isWisdomOfCrowdsInfoAvailable, value, () => RaisePropertyChanged(nameof(IsUserCountVisible)));
    }

    public bool IsSignatureValid
    {
      get => _isSignatureValid;
      private set => SetProperty(ref _isSignatureValid, value);
    }

    public ModuleSignatureFlags SignatureFlags
    {
      get => _signatureFlags;
      private set => SetProperty(ref _signatureFlags, value);
    }

    /// <summary>
    /// Returns at once without waiting for either query. ContinueWhenAll waits for both tasks, so
    /// reading Result inside the continuation does not block. If either task faulted, Result throws
    /// there and none of the Initialize steps run.
    /// </summary>
    private void GetTrustedInfoAsync(string filePath)
    {
      QueryState = KsnQueryState.Connecting;
      var updateSignatureInfoTask = Task.Factory.StartNew(() => _fileAdvisorService.TryGetSignatureInfo(filePath));
      var updateKsnInfoTask = _fileAdvisorService.TryGetCloudFileInfoAsync(filePath);
      Task.Factory.ContinueWhenAll(new Task[] {updateSignatureInfoTask, updateKsnInfoTask}, _ =>
      {
        var signatureInfoOption = updateSignatureInfoTask.Result;
        var moduleKsnInfoOption = updateKsnInfoTask.Result;
        // Signature data is applied first because InitializeCloudInfo reads IsSignatureInfoTrusted
        // for the trust group and the user-rating rule.
        InitializeSignatureInfo(signatureInfoOption);
        InitializeCloudInfo(moduleKsnInfoOption);
        // Runs after the cloud step whether or not cloud info arrived.
        InitializeKsnNetworkStatus();
      });      
    }

    /// <summary>
    /// Signer name, signing time, flags and validity are filled only for signed files. For unsigned
    /// files they keep their defaults and IsSignatureInfoAvailable stays false. A missing option
    /// only logs an error and leaves every signature property unchanged.
    /// </summary>
    private void InitializeSignatureInfo(Option<SignatureInfo> signatureInfoOption)
    {
      if (signatureInfoOption.HasValue)
      {
        SignatureInfo signatureInfo = signatureInfoOption.Value;
        IsSignatureInfoTrusted = signatureInfo.IsTrusted;
        if (signatureInfo.IsSigned)
        {
          IsSignatureInfoAvailable = true;
          SignerOrganization = signatureInfo.SignerName;
          SignedTime = signatureInfo.SignedTime.ToLocalTimeSafe();
          SignatureFlags = signatureInfo.TrustFlags;
          // False only when every bit of ModuleSignatureFlags.Invalid is present in the flags; any
          // other combination counts as valid.
          IsSignatureValid = (SignatureFlags & ModuleSignatureFlags.Invalid) != ModuleSignatureFlags.Invalid;
        }
        Tracer.TraceInformation($@"Signature info parameters: IsSignatureInfoTrusted={IsSignatureInfoTrusted}; SignerOrganization={SignerOrganization}; SignedTime={SignedTime}, IsSignatureInfoAvailable={IsSignatureInfoAvailable}");
      }
      else
      {
        Tracer.TraceError($@"Cant receive Signature Info");
      }
    }

    /// <summary>
    /// With no cloud result, it marks the query Failed and leaves the verdict, trust group and
    /// crowd data at their defaults.
    /// </summary>
    private void InitializeCloudInfo(Option<ModuleKsnInfo> moduleKsnInfoOption)
    {
      if (!moduleKsnInfoOption.HasValue)
      {
        QueryState = KsnQueryState.Failed;
        Tracer.TraceError($@"Can't receive Cloud Info");
        return;
      }

      QueryState = KsnQueryState.HasResponse;
      var moduleKsnInfo = moduleKsnInfoOption.Value;
      var wisdomOfCrowdsInfo = moduleKsnInfo.WocInfo;
      // Verdict is assigned before TrustGroup because GetTrustGroup is passed this.Verdict.
      Verdict = moduleKsnInfo.GetVerdict();
      TrustGroup = moduleKsnInfo.GetTrustGroup(IsSignatureInfoTrusted, this.Verdict);
      InitializeWisdomOfCrowdsInfo(wisdomOfCrowdsInfo);
      Tracer.TraceInformation($@"Cloud info parameters: WocInfoAvailable={IsWisdomOfCrowdsInfoAvailable}; TrustGroup={TrustGroup}; SignatureFlags={SignatureFlags}; IsSignatureValid={IsSignatureValid}; UsersCount={wisdomOfCrowdsInfo.UsersCount}; Verdict={Verdict}");

      // IsUserRateAvailable is assigned only on this path, so it stays false when the crowd data
      // is invalid.
      if (IsWisdomOfCrowdsInfoAvailable)
      {
        var wocGroupSharing = wisdomOfCrowdsInfo.GroupSharing;
        // The rating is offered only for a file without a trusted signature, with an Undefined
        // reputation group and with group sharing that passes IsGroupSharingValid. When any check
        // fails, the percentages are not filled.
        IsUserRateAvailable = !IsSignatureInfoTrusted &&
          moduleKsnInfo.ReputationGroupProperty == ModuleKsnInfo.ReputationGroup.Undefined &&
          IsGroupSharingValid(wocGroupSharing);
        
        if (IsUserRateAvailable)
        {
          InitializeGroupSharing(wocGroupSharing);
        }
      }
    }

    /// <summary>
    /// Users count, first request time and the country list are copied only when the crowd data
    /// reports itself valid; otherwise they keep their earlier values.
    /// </summary>
    private void InitializeWisdomOfCrowdsInfo(WisdomOfCrowdsInfo wisdomOfCrowdsInfo)
    {
      IsWisdomOfCrowdsInfoAvailable = wisdomOfCrowdsInfo.IsValid();
      if (IsWisdomOfCrowdsInfoAvailable)
      {
        UsersCount = wisdomOfCrowdsInfo.UsersCount;
        // When UsersCount is 0, the current time is used instead of the reported first request
        // time.
        FirstRequest = wisdomOfCrowdsInfo.UsersCount == 0 ? DateTime.Now.ToLocalTimeSafe() : wisdomOfCrowdsInfo.FirstRequestTime.ToLocalTimeSafe();
        // Each country code element is cast straight to a char to build the string. Each share is
        // scaled by 0.01, so a share of 40 becomes 0.4.
        GeoSharingList = new ObservableCollection<GeoInfo>(wisdomOfCrowdsInfo.GeoSharing.GeoSharingList.Select(wocGeoSharingItem => new GeoInfo
        {
          CountryCode = new string(wocGeoSharingItem.CountryCode.Select(c => (char)c).ToArray()),
          Percent = wocGeoSharingItem.Percent * 0.01
        }));
        Tracer.TraceInformation($@"Cloud info parameters: UsersCount={this.UsersCount}; FirstRequest={this.FirstRequest}; IsUserRateAvailable={this.IsUserRateAvailable}");
      }
    }

    private void InitializeGroupSharing(WocGroupSharing groupSharing)
    {
      TrustedPercent = groupSharing.PercentTrusted * 0.01;
      // The low and high restricted groups are merged into one share, so low 10 and high 5 give
      // 0.15.
      HiRestPercent = (groupSharing.PercentLowRestricted + groupSharing.PercentHiRestricted) * 0.01;
      UntrustedPercent = groupSharing.PercentUntrusted * 0.01;
      Tracer.TraceInformation($@"Cloud info parameters: TrustedPercent={TrustedPercent}; HiRestPercent={HiRestPercent}; UntrustedPercent={UntrustedPercent}");
    }

    private void InitializeKsnNetworkStatus()
    {
      IsPrivateKsn = _ksnNetworkStatusProvider.IsPrivateKsn;
      Tracer.TraceInformation($@"Cloud network status: IsPrivate={IsPrivateKsn}");
    }
    /// <summary>
    /// Group sharing counts as invalid only when PercentHiRestricted equals 255; every other value
    /// passes.
    /// </summary>
    private bool IsGroupSharingValid(WocGroupSharing wocGroupSharing) => wocGroupSharing.PercentHiRestricted != 255;

    /// <summary>
    /// One tracer is shared by all instances under the FileAdvisor component name.
    /// </summary>
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("FileAdvisor");

    private double _trustedPercent;
    private double _hiRestPercent;
    private double _untrustedPercent;
    private string _signerOrganization;
    private bool _isUserRateAvailable;
    private bool _isSignatureInfoTrusted;
    private bool _isSignatureInfoAvailable;
    private bool _isDistributionAvailable;
    private bool _isWisdomOfCrowdsInfoAvailable;
    private bool _isSignatureValid;
    private bool _isPrivateKsn;
    private uint _usersCount;
    private DateTime _signedTime;
    private DateTime _firstRequest;
    /// <summary>
    /// Starts as an empty list so the property is not null before crowd data arrives.
    /// </summary>
    private ObservableCollection<GeoInfo> _geoSharingList = new ObservableCollection<GeoInfo>();
    private KsnQueryState _queryState = KsnQueryState.Connecting;
    private TrustGroup _trustGroup;
    private KsnVerdict _verdict;
    private ModuleSignatureFlags _signatureFlags;
    private readonly FileAdvisorService _fileAdvisorService;
    private readonly IKsnNetworkStatusProvider _ksnNetworkStatusProvider;
  }
}
