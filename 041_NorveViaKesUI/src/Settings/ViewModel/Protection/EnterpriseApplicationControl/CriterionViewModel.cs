/*
 * Provides the shared view-model logic for choosing how an application-control criterion is built
 * from an executable's details. The user picks one criterion type and, for the certificate and
 * metadata types, ticks which fields to match. Each change to the type or to a field flag
 * re-raises `IsUnsafeCriterion` and `CanExecuteChanged`, so derived commands can re-evaluate.
 * Prism calls `OnNavigatedTo` first, which stores the navigation service that `GoBack` later uses.
 * `MakeCriteriaFromModule` then turns an `ExecutableInfo` into criteria according to the current
 * selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    /// <summary>
    /// Derived classes supply the command set and decide executability; they can listen to
    /// `CanExecuteChanged`, which this base raises after every selection change.
    /// </summary>
    public abstract class CriterionViewModel : BaseViewModel, IUserCommandTarget, INavigationAware
    {
        private bool _useCertificateIssuer;
        private bool _useCertificateSubject;
        /// <summary>
        /// The thumbprint starts ticked, so switching to the certificate type does not at first
        /// count as unsafe.
        /// </summary>
        private bool _useCertificateThumbprint = true;
        private bool _useFileName;
        private bool _useFileVersion;
        private bool _useProductName;
        private bool _useProductVersion;
        private bool _useVendor;

        private CriterionRecordType _selectedCriterionType;
        private IRegionNavigationService? _navigationService;
        private readonly BackNavigationService _backNavigationService;

        public abstract UserCommands SupportedCommands { get; }
        public abstract bool CanExecute(UserCommands command);
        public abstract void Execute(UserCommands command);

        /// <summary>
        /// The order matters: the constructor picks the first entry, so a new instance starts on
        /// Hash, and the `SelectedCriterionType` setter rejects any type not listed here.
        /// </summary>
        public ICollection<CriterionRecordType> AvailableCriterionTypes { get; } = new[]
        {
            CriterionRecordType.Hash,
            CriterionRecordType.Certificate,
            CriterionRecordType.Metadata,
            CriterionRecordType.FullName,
            CriterionRecordType.KlCategory,
        };

        /// <summary>
        /// Lists every member of the enum, for the version comparison pickers.
        /// </summary>
        public ICollection<CompareOperation> CompareOperations { get; } = EnumOperations.GetMembers<CompareOperation>().ToArray();

        public CriterionViewModel(BackNavigationService backNavigationService) : base("EnterpriseApplicationControl")
        {
            // Goes through the setter, so the default also passes the membership check.
            SelectedCriterionType = AvailableCriterionTypes.First();

            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
        }

        public CriterionRecordType SelectedCriterionType
        {
            get => _selectedCriterionType;
            set
            {
                // Skipping an unchanged value avoids repeated change and command notifications.
                if (_selectedCriterionType == value)
                    return;

                // Rejects any type outside `AvailableCriterionTypes`, so a bound control cannot
                // push an unsupported type.
                Guard.Argument(AvailableCriterionTypes.Contains(value), $"Criteria type '{value}' not supported.");

                _selectedCriterionType = value;
                RaisePropertyChanged(nameof(SelectedCriterionType));
                // `IsUnsafeCriterion` depends on the selected type, so it must be re-announced
                // here as well as when the flags change.
                RaiseIsUnsafeCriterion();
                RaiseCanExecuteChanged();
            }
        }

        public bool UseCertificateIssuer
        {
            get => _useCertificateIssuer;
            set => SetValueAndCheckState(ref _useCertificateIssuer, value);
        }

        public bool UseCertificateSubject
        {
            get => _useCertificateSubject;
            set => SetValueAndCheckState(ref _useCertificateSubject, value);
        }

        public bool UseCertificateThumbprint
        {
            get => _useCertificateThumbprint;
            set => SetValueAndCheckState(ref _useCertificateThumbprint, value);
        }

        public bool UseFileName
        {
            get => _useFileName;
            set => SetValueAndCheckState(ref _useFileName, value);
        }

        public bool UseFileVersion
        {
            get => _useFileVersion;
            set => SetValueAndCheckState(ref _useFileVersion, value);
        }

        /// <summary>
        /// Plain auto-property: changing it raises no notifications. It is read only when a
        /// criterion is built.
        /// </summary>
        public CompareOperation FileVersionOperation { get; set; }

        public bool UseProductName
        {
            get => _useProductName;
            set => SetValueAndCheckState(ref _useProductName, value);
        }

        public bool UseProductVersion
        {
            get => _useProductVersion;
            set => SetValueAndCheckState(ref _useProductVersion, value);
        }

        public CompareOperation ProductVersionOperation { get; set; }

        public bool UseVendor
        {
            get => _useVendor;
            set => SetValueAndCheckState(ref _useVendor, value);
        }

        /// <summary>
        /// FullName is always unsafe. Certificate is unsafe only without the thumbprint, so
        /// Certificate with only Issuer and Subject ticked gives true. Hash, Metadata and
        /// KlCategory give false.
        /// </summary>
        public bool IsUnsafeCriterion
        {
            get =>
                SelectedCriterionType switch
                {
                    CriterionRecordType.FullName => true,
                    CriterionRecordType.Certificate => !UseCertificateThumbprint,
                    _ => false
                };
        }

        public event EventHandler? CanExecuteChanged;

        /// <summary>
        /// Keeps the region's navigation service for `GoBack`, then lets derived classes run their
        /// own setup through `OnNavigated`.
        /// </summary>
        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            Guard.ArgumentIsNotNull(navigationContext);

            _navigationService = navigationContext.NavigationService;

            OnNavigated();
        }

        /// <summary>
        /// Always true, so Prism reuses an existing instance instead of creating a new view model.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        { }

        /// <summary>
        /// Hook for derived classes, called after the navigation service has been stored.
        /// </summary>
        protected virtual void OnNavigated()
        { }

        protected void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// `CallerMemberName` fills in the calling property's name. The method returns true only
        /// when the value actually changed, and in that case raises the property change,
        /// `IsUnsafeCriterion` and `CanExecuteChanged` in that order.
        /// </summary>
        protected bool SetValueAndCheckState<TValue>(ref TValue variable, TValue value, [CallerMemberName] string? propertyName = null)
        {
            Guard.ArgumentIsNotNull(propertyName);

            // When the stored value is null, `?.` yields null rather than true, so the assignment
            // and the notifications still happen.
            if (variable?.Equals(value) == true)
                return false;

            variable = value;
            RaisePropertyChanged(propertyName);
            RaiseIsUnsafeCriterion();
            RaiseCanExecuteChanged();

            return true;
        }

        /// <summary>
        /// Relies on `OnNavigatedTo` having run first; before that `_navigationService` is still
        /// null despite the `!`.
        /// </summary>
        protected void GoBack() => _backNavigationService.GoBack(_navigationService!);

        /// <summary>
        /// Gives one criterion for the certificate, metadata, full-name and hash types. KlCategory
        /// can give none or many. Any other selected value throws.
        /// </summary>
        protected IEnumerable<Criterion> MakeCriteriaFromModule(ExecutableInfo moduleInfo)
        {
            Guard.ArgumentIsNotNull(moduleInfo);

            return SelectedCriterionType switch
            {
                CriterionRecordType.Certificate => new[] { MakeCertificateCriterion(moduleInfo) },
                CriterionRecordType.Metadata => new[] { MakeMetadataCriterion(moduleInfo) },
                CriterionRecordType.FullName => new[] { MakeDirectoryCriterion(moduleInfo) },
                CriterionRecordType.Hash => new[] { MakeHashCriterion(moduleInfo) },
                CriterionRecordType.KlCategory => MakeKlCategoryCriteria(moduleInfo),
                _ => throw new UnexpectedValueException(SelectedCriterionType),
            };
        }

        /// <summary>
        /// Copies every path, hash and metadata field whatever the type. What actually gets matched
        /// is decided by the criterion type and the `Use*` flags the callers set afterwards.
        /// </summary>
        private Criterion MakeCriterion(ExecutableInfo moduleInfo, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CriterionType criterionType)
        {
            Guard.ArgumentIsNotNull(moduleInfo);

            return new Criterion
            {
                CriterionType = criterionType,
                FullName = moduleInfo.FullName,
                FileHash = moduleInfo.FileHashMD5,

                FileInfo =
                {
                    CertificateIssuer = moduleInfo.MetaInfo.CertificateIssuer,
                    CertificateSubject = moduleInfo.MetaInfo.CertificateSubject,
                    CertificateThumbprint = moduleInfo.MetaInfo.CertificateThumbprint,

                    FileName = moduleInfo.MetaInfo.OriginalFileName,
                    FileVersion = moduleInfo.MetaInfo.FileVersion.ToFileVersion(),
                    FileVersionOperation = FileVersionOperation.ToSoftwareVersionOperation(),
                    ProductName = moduleInfo.MetaInfo.ProductName,
                    ProductVersion = moduleInfo.MetaInfo.ProductVersion.ToFileVersion(),
                    ProductVersionOperation = ProductVersionOperation.ToSoftwareVersionOperation(),
                    Vendor = moduleInfo.MetaInfo.Vendor,
                }
            };
        }

        private Criterion MakeCertificateCriterion(ExecutableInfo moduleInfo)
        {
            Guard.ArgumentIsNotNull(moduleInfo);

            // Certificate and metadata criteria share the FileInfo type and differ only in which
            // `Use*` flags are copied over.
            var criterion = MakeCriterion(moduleInfo, CriterionType.FileInfo);
            criterion.FileInfo.UseCertificateIssuer = UseCertificateIssuer;
            criterion.FileInfo.UseCertificateSubject = UseCertificateSubject;
            criterion.FileInfo.UseCertificateThumbprint = UseCertificateThumbprint;
            return criterion;
        }

        private Criterion MakeMetadataCriterion(ExecutableInfo moduleInfo)
        {
            Guard.ArgumentIsNotNull(moduleInfo);

            var criterion = MakeCriterion(moduleInfo, CriterionType.FileInfo);
            criterion.FileInfo.UseFileName = UseFileName;
            criterion.FileInfo.UseFileVersion = UseFileVersion;
            criterion.FileInfo.UseProductName = UseProductName;
            criterion.FileInfo.UseProductVersion = UseProductVersion;
            criterion.FileInfo.UseVendor = UseVendor;
            return criterion;
        }

        private Criterion MakeDirectoryCriterion(ExecutableInfo moduleInfo)
        {
            // A FullName selection produces a Directory criterion built from the module's full
            // name.
            return MakeCriterion(moduleInfo, CriterionType.Directory);
        }

        private Criterion MakeHashCriterion(ExecutableInfo moduleInfo)
        {
            return MakeCriterion(moduleInfo, CriterionType.Hash);
        }

        /// <summary>
        /// Takes the category ids, drops case-insensitive duplicates and sorts them, making one
        /// criterion per id. For example, "Cd", "AB", "ab" gives "AB" and "Cd". The query is
        /// deferred, so it runs against `moduleInfo` only when enumerated.
        /// </summary>
        private IEnumerable<Criterion> MakeKlCategoryCriteria(ExecutableInfo moduleInfo)
        {
            return moduleInfo.KlCategories
                .Select(c => c.Id)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(id => id)
                .Select(id => new Criterion
                {
                    CriterionType = CriterionType.KlCategory,
                    KlCategory = id
                });
        }

        /// <summary>
        /// Shared by the type setter and `SetValueAndCheckState`, since both inputs feed
        /// `IsUnsafeCriterion`.
        /// </summary>
        private void RaiseIsUnsafeCriterion() => RaisePropertyChanged(nameof(IsUnsafeCriterion));
    }
}
