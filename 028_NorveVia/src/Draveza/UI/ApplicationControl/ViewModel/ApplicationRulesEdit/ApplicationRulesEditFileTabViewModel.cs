/*
 * Backs the file tab of the application rules editor. For a single, non-template application it
 * looks up file info by application id and builds file-advisor and trust view models from it. For
 * every application it turns the restriction group, the user-group flag and the categorization
 * verdict into bindable properties. The constructor ends by asking the security rating provider
 * for a rating, passing itself as the callback. OnComplete or OnError then update the scan
 * detection properties and raise change notifications.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Structs.Hips;
using NorveVia.Platform.UI.Ksn.ViewModel;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ApplicationControl;
using System;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public sealed class ApplicationRulesEditFileTabViewModel : BaseViewModel,
        IApplicationSecurityRatingCallback, IUnknownInterface
    {
        public ApplicationRulesEditFileTabViewModel(
            [NotNull] global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Application application,
            [NotNull] global::NorveVia.Kis.UI.Services.Ksn.FileAdvisorService fileAdvisorService,
            [NotNull] global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationSecurityRatingProvider securityRatingProvider,
            [NotNull] global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider applicationInfoProvider,
            [NotNull] global::NorveVia.Platform.UI.Ksn.ViewModel.FileAdvisorViewModelFactory fileAdvisorViewModelFactory)
        {
            Guard.ArgumentIsNotNull(application, nameof(application));
            Guard.ArgumentIsNotNull(securityRatingProvider, nameof(securityRatingProvider));
            Guard.ArgumentIsNotNull(applicationInfoProvider, nameof(applicationInfoProvider));
            Guard.ArgumentIsNotNull(fileAdvisorService, nameof(fileAdvisorService));
            Guard.ArgumentIsNotNull(fileAdvisorViewModelFactory, nameof(fileAdvisorViewModelFactory));

            // The id decides both branches below: a group id gets neither file info nor a rating
            // request.
            _applicationId = application.GetApplicationId();
            // Groups and templates have no single file, so FileInfo and TrustedInfo stay null for
            // them and the view must tolerate that.
            if (!_applicationId.IsGroup() && !application.IsTemplateApplication())
            {
                var fileInfo = fileAdvisorService.TryGetFileInfo(_applicationId);
                FileInfo = fileAdvisorViewModelFactory.CreateFileAdvisorFileInfoViewModel(fileInfo);
                // When no file info was found, the lifted path is empty and the trusted-info view
                // model is built from an empty string instead.
                TrustedInfo = fileAdvisorViewModelFactory.CreateFileAdvisorTrustedInfoViewModel(
                                    (fileInfo).Lift(fileInfoValue => fileInfoValue.Path).GetStringOrEmpty());
            }

            _securityRatingProvider = securityRatingProvider;
            _applicationInfoProvider = applicationInfoProvider;

            // Each listed restriction group maps to its HipsGroup counterpart, and any other value
            // falls through to Undefined.
            GroupName = (global::NorveVia.Platform.NativeInterop.Enums.Hips.RestrictionGroup)application.RestrictionGroup switch
            {
                global::NorveVia.Platform.NativeInterop.Enums.Hips.RestrictionGroup.TRUSTED => HipsGroup.KLAppTrusted,
                global::NorveVia.Platform.NativeInterop.Enums.Hips.RestrictionGroup.RESTRICTED_HIGH => HipsGroup.KLAppRestrictedHi,
                global::NorveVia.Platform.NativeInterop.Enums.Hips.RestrictionGroup.RESTRICTED_LOW => HipsGroup.KLAppRestrictedLow,
                global::NorveVia.Platform.NativeInterop.Enums.Hips.RestrictionGroup.UNTRUSTED => HipsGroup.KLAppUntrusted,
                _ => HipsGroup.Undefined,
            };

            IsGroupByUser = application.Flags.HasFlag(global::NorveVia.Platform.NativeInterop.Enums.Hips.ApplicationFlags.KL_APPFLAGS_NEW_GROUP_BY_USER);
            CategorizationSource = CategorizationSourceMapper.Map(application.CategorizationVerdict);

            // Must run after both providers are stored above, because InitializeRating reads them.
            InitializeRating();
        }

        public FileAdvisorTrustedInfoViewModel TrustedInfo
        {
            get => _trustedInfo;
            private set
            {
                _trustedInfo = value; RaisePropertyChanged(() => TrustedInfo);
            }
        }

        public FileAdvisorFileInfoViewModel FileInfo
        {
            get => _fileInfo;
            private set { _fileInfo = value; RaisePropertyChanged(() => FileInfo); }
        }

        public bool IsGroupByUser { get; private set; }
        public HipsGroup GroupName { get; private set; }
        public CategorizationSource CategorizationSource { get; private set; }

        public bool IsScanDetected { get; private set; }
        public string ScanDetectName { get; private set; }

        /// <summary>
        /// Called by the rating provider when the rating is ready; the result code is ignored, the
        /// rating's detection fields are copied over, and true is returned.
        /// </summary>
        bool IApplicationSecurityRatingCallback.OnComplete(ApplicationSecurityRating applicationSecurityRating, int result)
        {
            UpdateRating(applicationSecurityRating);
            return true;
        }

        /// <summary>
        /// On failure only IsScanDetected is reset to false; ScanDetectName keeps its previous
        /// value, which is null if no rating has completed.
        /// </summary>
        bool IApplicationSecurityRatingCallback.OnError(int result)
        {
            IsScanDetected = false;
            RaisePropertyChanged(() => IsScanDetected);

            return true;
        }

        #region IUnknownInterface

        /// <summary>
        /// This object exposes no interfaces through this query, so every call throws
        /// NotSupportedException.
        /// </summary>
        T IUnknownInterface.QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// A rating is requested only for a single application whose info the provider can resolve;
        /// otherwise the rating properties keep their defaults of false and null.
        /// </summary>
        private void InitializeRating()
        {
            if (_applicationId.IsGroup())
                return;

            if (!_applicationInfoProvider.TryGetApplicationInfo(_applicationId).HasValue)
                return;

            // The 30-second timeout is passed as milliseconds, 30000, and this object receives the
            // result through IApplicationSecurityRatingCallback.
            _securityRatingProvider.GetRatingAsync(
                _applicationId,
                (uint)_ratingCalculationTimeout.TotalMilliseconds,
                this);
        }

        /// <summary>
        /// Both properties are auto-properties, so their notifications are raised here by hand once
        /// both values are set.
        /// </summary>
        private void UpdateRating(ApplicationSecurityRating rating)
        {
            IsScanDetected = rating.Detected;
            ScanDetectName = rating.DetectName;

            RaisePropertyChanged(() => IsScanDetected);
            RaisePropertyChanged(() => ScanDetectName);
        }

        #endregion

        private readonly ulong _applicationId;
        private FileAdvisorFileInfoViewModel _fileInfo;
        private FileAdvisorTrustedInfoViewModel _trustedInfo;
        private readonly IApplicationInfoProvider _applicationInfoProvider;

        private readonly IApplicationSecurityRatingProvider _securityRatingProvider;

        /// <summary>
        /// Shared by all instances and read only when a rating request is made.
        /// </summary>
        static private TimeSpan _ratingCalculationTimeout = TimeSpan.FromSeconds(30);
    }
}
