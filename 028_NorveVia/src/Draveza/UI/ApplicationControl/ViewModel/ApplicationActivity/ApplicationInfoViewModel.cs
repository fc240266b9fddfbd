/*
 * Wraps one application record from the application-control service as a bindable view model,
 * optionally tied to one launch chain and its parent entries. Cheap fields are copied in the
 * constructor. Icon, signature, executable-category and reputation data are fetched lazily, and
 * their completion callbacks raise PropertyChanged so bindings re-read them. Later refreshes
 * arrive through UpdateApplicationInfoAsync and only notify for values that changed. Setting
 * RestrictionGroup writes through to the application manager before the local value changes, and
 * equality is by application id plus chain id.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using System.Windows.Threading;

    using NorveVia.Kis.UI.ApplicationControl.Service;
    using NorveVia.Kis.UI.Services.Ksn;
    using NorveVia.Kis.UI.Services.ApplicationControl;
    using NorveVia.Platform.NativeInterop.Enums.Hips;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.ApplicationGroup;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
    using NorveVia.Platform.NativeInterop.Eka.Product;
    using NorveVia.Platform.NativeInterop.Structs.Hips;
    using NorveVia.UI.Common;
    using NorveVia.UI.Common.Threading;
    using NorveVia.UI.Core.Drawing;
    using NorveVia.UI.Core.LongNameIO;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Extensions.Collections;
    using NorveVia.UI.Framework.Extensions.DateTimes;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Platform.Services.ApplicationControl;
    using NorveVia.UI.Platform.Services.EnterpriseApplicationControl;
#nullable enable
    public sealed class ApplicationInfoViewModel : BaseViewModel
    {
        /// <summary>
        /// Executable module id, used as the key for both the signature lookup and the reputation
        /// (KSN) request.
        /// </summary>
        private readonly ulong _moduleId;
        /// <summary>
        /// Null means reputation data has not been received yet, and reading KsnInfo then starts a
        /// request; once the callback stores a value, later reads return it directly.
        /// </summary>
        private Option<ModuleKsnInfo>? _ksnInfo;
        private readonly AsyncLazy<System.Windows.Media.ImageSource> _fileIcon;
        private readonly AsyncLazy<System.Windows.Media.ImageSource> _fileIconSmall;
        private readonly Lazy<Option<ModuleSignatureInfo>> _moduleSignatureInfoOption;
        private readonly AsyncLazy<SignatureInfo> _signatureInfo;
        private readonly AsyncLazy<Option<ExecutableInfo>> _executableInfo;
        private ApplicationGroup.GroupFlags _applicationGroupFlags;
        private readonly ApplicationManagerService _applicationManager;
        private readonly ModuleKsnInfoProvider _moduleKsnInfoProvider;
        private bool _hasAnyTrustFlagSet;
        private bool _isRunning;
        private DateTime _lastStartTime;
        private bool _isStartup;
        /// <summary>
        /// Shared fallback used when no executable info or category is available, so KlCategoryId
        /// and KlCategoryName yield empty strings.
        /// </summary>
        private static readonly AppCategory EmptyAppCategory = new() { Id = string.Empty, Name = string.Empty, Description = string.Empty };

        /// <summary>
        /// Shared placeholder built by the private constructor; IsSupportedByHips compares against
        /// it by reference.
        /// </summary>
        public static readonly ApplicationInfoViewModel NullApplicationInfoViewModel = new();

        public ObservableCollection<ApplicationInfoViewModel> Parents { get; } = [];
        /// <summary>
        /// Stays None unless the launch-chain constructor sets it; ChainId, Id and the restriction
        /// group all depend on whether it holds a chain.
        /// </summary>
        private readonly Option<ApplicationLaunchChain> _applicationLaunchChainOption = Option.None<ApplicationLaunchChain>();
        private RestrictionGroup _restrictionGroup;

        public ApplicationInfoViewModel(ApplicationInfo applicationInfo,
            IModuleInfoProvider moduleInfoProvider,
            ModuleKsnInfoProvider moduleKsnInfoProvider,
            ApplicationManagerService applicationManager,
            AsyncLazyFactory asyncLazyFactory,
            Option<IApplicationControl> applicationControlInterface)
        {
            // All dependencies are checked up front because the lazy factories below capture them
            // and would otherwise fail later, at first use.
            Guard.ArgumentIsNotNull(applicationInfo, nameof(applicationInfo));
            Guard.ArgumentIsNotNull(moduleInfoProvider, nameof(moduleInfoProvider));
            Guard.ArgumentIsNotNull(moduleKsnInfoProvider, nameof(moduleKsnInfoProvider));
            Guard.ArgumentIsNotNull(applicationManager, nameof(applicationManager));
            Guard.ArgumentIsNotNull(asyncLazyFactory, nameof(asyncLazyFactory));
            Guard.ArgumentIsNotNull(applicationControlInterface, nameof(applicationControlInterface));
            _applicationManager = applicationManager;
            _moduleKsnInfoProvider = moduleKsnInfoProvider;
            ApplicationId = applicationInfo.Id;
            _moduleId = applicationInfo.ExecModuleInfo.Id;
            ApplicationName = applicationInfo.GetApplicationName();
            VendorName = applicationInfo.GetVendorName();
            Path = applicationInfo.ExecModuleInfo.Path;
            // FileName and Folder are both derived from the executable path, the folder through
            // the long-path-aware helper.
            FileName = System.IO.Path.GetFileName(applicationInfo.ExecModuleInfo.Path);
            Folder = LongPath.GetParentPathUnchecked(applicationInfo.ExecModuleInfo.Path);
            // The icon loads lazily, and the completion callback raises FileIcon so bindings pick
            // up the loaded icon.
            _fileIcon = asyncLazyFactory.Create(() => IconRetriever.GetIcon(applicationInfo.ExecModuleInfo.Path, NativeIconSize.Large),
                () => RaisePropertyChanged(nameof(FileIcon)),
                IconRetriever.DefaultApplicationIconLarge);
            _fileIconSmall = asyncLazyFactory.Create(() => IconRetriever.GetIcon(applicationInfo.ExecModuleInfo.Path),
                () => RaisePropertyChanged(nameof(FileIconSmall)),
                IconRetriever.DefaultApplicationIconSmall);
            // Signature data is read at most once, by whichever of GetModuleSignatureInfoOption or
            // the SignatureInfo loader touches it first.
            _moduleSignatureInfoOption = new Lazy<Option<ModuleSignatureInfo>>(
                () => moduleInfoProvider.TryGetModuleSignatureInfo(_moduleId));
            // When no module signature info exists, the result falls back to
            // SignatureInfo.Unknown.
            _signatureInfo = asyncLazyFactory.Create(() => _moduleSignatureInfoOption.Value.Lift(SignatureInfo.Create).UnwrapOrCreate(() => SignatureInfo.Unknown),
                () => RaisePropertyChanged(nameof(SignatureInfo)));
            // The lookup only runs when an application-control interface is present; the
            // completion callback raises all three category properties because each is derived
            // from this one value.
            _executableInfo = asyncLazyFactory.Create(() => applicationControlInterface.Chain(appControl => appControl.TryGetExecutableInfo(Path)), () =>
            {
                RaisePropertyChanged(nameof(KlCategoryId));
                RaisePropertyChanged(nameof(KlCategoryName));
                RaisePropertyChanged(nameof(IsKlCategoryAvailable));
            }, Option<ExecutableInfo>.None);

            // This runs before any launch chain is assigned, so the restriction group set here
            // comes from the application record only.
            UpdateApplicationInfo(applicationInfo);

            // The file name is URL-escaped into a web search query, and a null name becomes an
            // empty query.
            WebSearchCommand = new NavigateExternalCommand(() =>
                WebBrowserLauncher.OpenInDefaultBrowserAsync("https://www.google.com/search?q=" + Uri.EscapeDataString(FileName ?? string.Empty)));
        }

        public ApplicationInfoViewModel(ApplicationInfo applicationInfo,
            IModuleInfoProvider moduleInfoProvider,
            ModuleKsnInfoProvider moduleKsnInfoProvider,
            ApplicationManagerService applicationManager,
            AsyncLazyFactory asyncLazyFactory,
            Option<IApplicationControl> applicationControlInterface,
            ApplicationLaunchChain applicationLaunchChain,
            IEnumerable<ApplicationInfoViewModel> parents)
            : this(applicationInfo, moduleInfoProvider, moduleKsnInfoProvider,
                applicationManager, asyncLazyFactory, applicationControlInterface)
        {
            // Group id is recomputed now that the chain is set, so the chain's user group replaces
            // the value chosen by the base constructor.
            _applicationLaunchChainOption = Option.Some(applicationLaunchChain);
            UpdateApplicationGroupId(applicationInfo);
            Parents.AddRange(parents);
        }

        /// <summary>
        /// Builds the placeholder with fixed default values and no services. _ksnInfo is set so
        /// that reading KsnInfo never calls the absent provider, and _executableInfo stays null.
        /// </summary>
        private ApplicationInfoViewModel()
        {
            _ksnInfo = Option.None<ModuleKsnInfo>();
            _fileIcon = new AsyncLazy<System.Windows.Media.ImageSource>(() => IconRetriever.DefaultApplicationIconLarge);
            _fileIconSmall = new AsyncLazy<System.Windows.Media.ImageSource>(() => IconRetriever.DefaultApplicationIconSmall);
            _moduleSignatureInfoOption = new Lazy<Option<ModuleSignatureInfo>>(Option.None<ModuleSignatureInfo>);
            _signatureInfo = new AsyncLazy<SignatureInfo>(() => SignatureInfo.Unknown);
            ApplicationName = string.Empty;
            VendorName = string.Empty;
            Path = string.Empty;
            FileName = string.Empty;
            Folder = string.Empty;
        }

        public ICommand WebSearchCommand { get; }

        /// <summary>
        /// Equality uses application id plus chain id, so entries for the same application under
        /// different launch chains stay distinct.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (this == obj)
            {
                return true;
            }

            if (obj is not ApplicationInfoViewModel other)
            {
                return false;
            }

            return this.ApplicationId == other.ApplicationId && this.ChainId == other.ChainId;
        }

        public override int GetHashCode()
        {
            // Equal ids give equal hashes, keeping this consistent with Equals. For example,
            // ApplicationId 5 with ChainId 3 gives 5 ^ 3 = 6.
            return this.ApplicationId.GetHashCode() ^ this.ChainId.GetHashCode();
        }

        public ulong ApplicationId { get; private set; }

        /// <summary>
        /// Without a chain this is 0, which Id treats as "no chain".
        /// </summary>
        public ulong ChainId => _applicationLaunchChainOption.LiftToNullable(chain => chain.ChainId) ?? 0;

        /// <summary>
        /// For example, ChainId 0 and ApplicationId 42 give Id 42, while ChainId 7 gives 7.
        /// RestrictionGroup writes use this id.
        /// </summary>
        public ulong Id => ChainId != 0 ? ChainId : ApplicationId;

        public string ApplicationName { get; private set; }

        public string VendorName { get; private set; }

        public string Path { get; private set; }

        public string FileName { get; private set; }

        public string Folder { get; private set; }

        /// <summary>
        /// The null-conditional handles the placeholder, whose _executableInfo is null, and yields
        /// false there.
        /// </summary>
        public bool IsKlCategoryAvailable => _executableInfo?.Value.HasValue == true;

        /// <summary>
        /// Only the first category is shown. For the placeholder, the null-conditional makes the
        /// whole chain evaluate to null.
        /// </summary>
        public string KlCategoryId => _executableInfo
            ?.Value
            .Lift(info => info.KlCategories?.FirstOrDefault())
            .UnwrapOrCreate(() => EmptyAppCategory).Id;

        public string KlCategoryName => _executableInfo
            ?.Value
            .Lift(info => info.KlCategories?.FirstOrDefault())
            .UnwrapOrCreate(() => EmptyAppCategory).Name;

        public System.Windows.Media.ImageSource FileIcon => _fileIcon.Value;

        public System.Windows.Media.ImageSource FileIconSmall => _fileIconSmall.Value;

        public RestrictionGroup RestrictionGroup
        {
            get => _restrictionGroup;
            // The value is only stored and announced after SetApplicationRestriction reports
            // success. On failure the old group remains and no notification is raised, so a bound
            // control reverts.
            set
            {
                if (_restrictionGroup == value)
                {
                    return;
                }

                bool success = _applicationManager.SetApplicationRestriction(Id, value);
                if (success)
                {
                    _restrictionGroup = value;
                    RaisePropertyChanged(nameof(RestrictionGroup));
                }
            }
        }

        public bool IsGroupByUser => _applicationGroupFlags.HasFlag(ApplicationGroup.GroupFlags.UserOperation);

        public bool HasAnyTrustFlagSet
        {
            get => _hasAnyTrustFlagSet;
            // Only HasCustomRules is announced here, since it is the property computed from this
            // flag.
            set
            {
                if (_hasAnyTrustFlagSet == value)
                {
                    return;
                }

                _hasAnyTrustFlagSet = value;
                RaisePropertyChanged(nameof(HasCustomRules));
            }
        }

        /// <summary>
        /// True when either the group's UserAddedRule flag is set or a trust flag is set on this
        /// entry.
        /// </summary>
        public bool HasCustomRules => _applicationGroupFlags.HasFlag(ApplicationGroup.GroupFlags.UserAddedRule)
                                      || HasAnyTrustFlagSet;

        public bool IsRunning
        {
            get => _isRunning;
            set
            {
                if (_isRunning == value)
                {
                    return;
                }

                _isRunning = value;
                RaisePropertyChanged(nameof(IsRunning));
            }
        }

        public DateTime LastStartTime
        {
            get => _lastStartTime;
            private set
            {
                if (_lastStartTime == value)
                {
                    return;
                }

                _lastStartTime = value;
                RaisePropertyChanged(nameof(LastStartTime));
            }
        }

        public bool IsStartup
        {
            get => _isStartup;
            set
            {
                if (_isStartup == value)
                {
                    return;
                }

                _isStartup = value;
                RaisePropertyChanged(nameof(IsStartup));
            }
        }

        public SignatureInfo SignatureInfo => _signatureInfo.Value;

        public Option<ModuleKsnInfo> KsnInfo
        {
            // While no value is stored, this starts the asynchronous request and returns None; the
            // value arrives later through OnKsnInfoReceived.
            get => _ksnInfo ?? GetModuleKsnInfoAsync();
            private set
            {
                // Popularity is raised as well because it is read from KsnInfo.
                _ksnInfo = value;
                RaisePropertyChanged(nameof(KsnInfo));
                RaisePropertyChanged(nameof(Popularity));
            }
        }

        /// <summary>
        /// Reports 0 until reputation data is available, otherwise the users count from it.
        /// </summary>
        public uint Popularity => this.KsnInfo == null || !this.KsnInfo.HasValue
            ? 0
            : this.KsnInfo.Value.WocInfo.UsersCount;

        /// <summary>
        /// False for the shared placeholder and for application ids treated as system applications.
        /// </summary>
        public bool IsSupportedByHips => !ReferenceEquals(this, NullApplicationInfoViewModel)
                                         && !this.ApplicationId.IsSystemApplicationId();

        public string StartupImpact => "<not implemented>";

        public Option<ModuleSignatureInfo> GetModuleSignatureInfoOption()
        {
            return _moduleSignatureInfoOption.Value;
        }

        /// <summary>
        /// Queues the refresh through InUiAsync instead of applying it on the caller's thread.
        /// </summary>
        public void UpdateApplicationInfoAsync(ApplicationInfo applicationInfo)
        {
            InUiAsync(() => UpdateApplicationInfo(applicationInfo));
        }

        public override string ToString()
        {
            return $"{{ApplicationId {ApplicationId}, ChainId {ChainId}, ApplicationName {ApplicationName}, VendorName {VendorName}, Path {Path}, RestrictionGroup {RestrictionGroup}, GroupFlags {_applicationGroupFlags}}}";
        }

        /// <summary>
        /// Each step only raises notifications for values that actually changed, because the
        /// setters and comparisons below ignore equal values.
        /// </summary>
        private void UpdateApplicationInfo(ApplicationInfo applicationInfo)
        {
            Guard.ArgumentIsNotNull(applicationInfo, nameof(applicationInfo));
            UpdateApplicationGroupId(applicationInfo);
            // Both IsGroupByUser and HasCustomRules are computed from these flags, so both are
            // raised when the flags change.
            if (this._applicationGroupFlags != applicationInfo.Group.Flags)
            {
                this._applicationGroupFlags = applicationInfo.Group.Flags;

                RaisePropertyChanged(nameof(IsGroupByUser));
                RaisePropertyChanged(nameof(HasCustomRules));
            }

            // The start time is converted to local time before it is stored.
            LastStartTime = applicationInfo.ExecuteInfo.LastStartTime.ToLocalTimeSafe();
            IsStartup = applicationInfo.IsStartup();
        }

        private Option<ModuleKsnInfo> GetModuleKsnInfoAsync()
        {
            _moduleKsnInfoProvider.GetKsnInfoAsync(_moduleId, OnKsnInfoReceived);
            return Option.None<ModuleKsnInfo>();
        }

        private RestrictionGroup GetApplicationGroupId(ApplicationInfo applicationInfo)
        {
            // A chain's user group takes precedence; without a chain LiftToNullable yields null
            // and the application record's group id is used.
            return _applicationLaunchChainOption.LiftToNullable(applicationLaunchChain => applicationLaunchChain.UserGroup)
                ?? applicationInfo.Group.GroupId;
        }

        private void UpdateApplicationGroupId(ApplicationInfo applicationInfo)
        {
            // Writes the backing field directly, so refreshes from the service never call
            // SetApplicationRestriction on the application manager.
            var oldGroupId = _restrictionGroup;
            _restrictionGroup = GetApplicationGroupId(applicationInfo);
            if (_restrictionGroup != oldGroupId)
            {
                RaisePropertyChanged(nameof(RestrictionGroup));
            }
        }

        /// <summary>
        /// The reputation result is applied through InUiAsync at Loaded priority, and the KsnInfo
        /// setter then announces KsnInfo and Popularity.
        /// </summary>
        private void OnKsnInfoReceived(ModuleKsnInfo value) =>
            InUiAsync(() => KsnInfo = Option.FromReference(value), DispatcherPriority.Loaded);
    }
#nullable disable
}
