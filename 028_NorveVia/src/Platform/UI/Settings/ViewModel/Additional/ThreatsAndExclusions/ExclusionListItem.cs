/*
 * Represents one editable exclusion entry: a file path, a SHA-256 hash, an object name, a comment
 * and the components the exclusion applies to. The path lives in a CoercedFullFileName. The
 * FullFileName setter records the raw text, starts background normalization and revalidates, while
 * OnFullFileNameInputFinished and CanCommit force synchronous normalization. Path and hash
 * validators are built once in the constructor, and their latest results are cached in fields that
 * IsValid reads together with the component selection. Clone gives the copy its own coercer so the
 * two items do not share path state.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;

using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.Converters;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.FilePath;
using NorveVia.UI.Core.Validation.Sha256Hash;
using NorveVia.UI.Framework.Eka.Optional.Specialized;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public sealed class ExclusionListItem : SwitchableAndCheckableListItemBase
    {
        public ExclusionListItem(ValidatorsFactory validators)
        {
            Guard.ArgumentIsNotNull(validators, null, "validators");

            // Path validation accepts wildcards and paths that point inside an archive's internal
            // structure.
            _filePathValidator = validators
                .FilePath()
                .AllowWildcards()
                .AllowArchiveInternalStructure();

            // Hash validation also accepts an asterisk in place of a hash.
            _sha256HashValidator = validators
                .Sha256Hash()
                .AllowAsterisk();

            Enabled = true;
            IsAdmin = false;
            IsEditable = true;
            IsIncludeSubfolders = true;

            // The coercer starts with a null path; its constructor stores the value directly, so
            // no FullFileName change notification is raised here.
            InitializeCoercedFullFileName(null);

            // Both validations run once at construction so the cached results reflect the initial
            // null path and hash instead of the enum defaults.
            ValidateFileName();
            ValidateHash();
        }

        #region SwitchableAndCheckableListItemBase overrides

        public override bool IsValid()
        {
            // NeedAllComponents short-circuits the check; otherwise at least one component must be
            // enabled. An empty Components collection with NeedAllComponents false makes the item
            // invalid.
            bool isAnyCmpEnabled = NeedAllComponents || Components.Any(c => c.IsEnabled);
            if (!isAnyCmpEnabled)
            {
                return false;
            }

            // Only NotValidated and Ok pass; any other path error makes the item invalid.
            switch (_filePathValidation)
            {
                case FilePathValidationError.NotValidated:
                case FilePathValidationError.Ok:
                    break;
                default:
                    return false;
            }

            // The same rule applies to the hash: NotValidated and Ok pass, and every other error
            // fails.
            switch (_fileHashValidation)
            {
                case Sha256HashValidationError.NotValidated:
                case Sha256HashValidationError.Ok:
                    break;
                default:
                    return false;
            }

            // Once no error has been found, the item still needs some content: a path or hash
            // whose result is not undefined, or an ObjectName containing non-whitespace text.
            return !_filePathValidation.IsUndefined()
                || !_fileHashValidation.IsUndefined()
                || !string.IsNullOrWhiteSpace(ObjectName);
        }

        public override bool IsReadOnly()
        {
            return !IsEditable;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Returns the coercer's raw text, which is what the user is editing, rather than its
        /// normalized FullFileName.
        /// </summary>
        public string FullFileName
        {
            get
            {
                return
                    _fullFileName
                        .RawFullFileName;
            }
            set
            {
                // InputFileName does nothing if the text is unchanged. CoerceFileNameAsync returns
                // immediately if a coercion is already running or the path is already coerced.
                // Validation then runs against the new raw text without waiting for normalization.
                _fullFileName.InputFileName(value);
                _fullFileName.CoerceFileNameAsync();
                ValidateFileName();
            }
        }

        public bool IsFilePathValidOrUndefined
        {
            get
            {
                return _filePathValidation.IsValidOrUndefined();
            }
        }

        /// <summary>
        /// Both this field and the constructor default to true.
        /// </summary>
        public bool IsIncludeSubfolders
        {
            get { return _isIncludeSubfolders; }
            set { SetProperty(ref _isIncludeSubfolders, value); }
        }

        public string ObjectName
        {
            get { return _objectName; }
            set { SetProperty(ref _objectName, value); }
        }

        public string FileHash
        {
            get { return _fileHash; }
            // ValidateHash is passed to SetProperty as the change callback, so
            // IsHashValidOrUndefined is refreshed whenever the hash changes.
            set { SetProperty(ref _fileHash, value, ValidateHash); }
        }

        public bool IsHashValidOrUndefined
        {
            get
            {
                return _fileHashValidation.IsValidOrUndefined();
            }
        }

        public ObservableCollection<ExclusionComponentModel> Components
        {
            get
            {
                return _threatExclusionComponents;
            }
            set
            {
                if (!ReferenceEquals(_threatExclusionComponents, value))
                {
                    _threatExclusionComponents = value;
                    RaisePropertyChanged("Components");
                }
            }
        }

        /// <summary>
        /// The getter is recomputed from Components on every read; the value stored by the setter
        /// is not what the getter returns.
        /// </summary>
        public string ThreatExclComponentsString
        {
            get
            {
                return ExclusionComponentsToStringConverter.Convert(Components);
            }
            set
            {
                if (_threatExclComponentsString != value)
                {
                    _threatExclComponentsString = value;
                    RaisePropertyChanged("ThreatExclComponentsString");
                }
            }
        }

        public string CommentString
        {
            get
            {
                return _commentString;
            }
            set
            {
                if (_commentString != value)
                {
                    _commentString = value;
                    RaisePropertyChanged("CommentString");
                }
            }
        }

        public bool NeedAllComponents
        {
            get
            {
                return _needAllComponents;
            }
            set
            {
                _needAllComponents = value;

                // Only a true value changes the components, enabling all of them. Setting it back
                // to false leaves each component's IsEnabled as it was.
                if (value)
                {
                    foreach (var c in Components)
                        c.IsEnabled = true;

                    // The components raise no change notifications of their own, so the default
                    // view is refreshed to make bound controls re-read IsEnabled.
                    CollectionViewSource.GetDefaultView(Components).Refresh();
                }
                RaisePropertyChanged("NeedAllComponents");
            }
        }

        public bool IsAdmin { get; set; }

        public bool IsEditable { get; set; }

        public string CategoryName { get; set; }

        public string CategoryId { get; set; }

        /// <summary>
        /// Mirrors FullFileName, so it is the raw, possibly unnormalized path.
        /// </summary>
        public string Name { get { return FullFileName; } }

        #endregion public properties

        #region public methods



        public void OnFullFileNameInputFinished()
        {
            _fullFileName.CoerceFileNameSync();
        }

        /// <summary>
        /// Normalizes the path synchronously before validating. IsValid reads the cached validation
        /// results and does not re-run ValidateFileName.
        /// </summary>
        public bool CanCommit()
        {
            _fullFileName.CoerceFileNameSync();
            return IsValid();
        }

        public override object Clone()
        {
            ExclusionListItem clone = (ExclusionListItem)base.Clone();
            // Replaces the clone's coercer with a new one, seeded from this item's current raw
            // path and subscribed to the clone's own change handler. Edits to the clone therefore
            // neither go through nor notify this item.
            clone.InitializeCoercedFullFileName(FullFileName);
            return clone;
        }

        public void InitializeCoercedFullFileName(string fullFileName)
        {
            // A new coercer starts uncoerced, so the next CoerceFileNameSync or
            // CoerceFileNameAsync call normalizes the path again.
            _fullFileName = new CoercedFullFileName(fullFileName);
            // Whenever the coercer's raw path changes, this item raises PropertyChanged for
            // FullFileName.
            _fullFileName.OnFileNameChanged += RaiseFullFileNameChanged;
        }

        #endregion public methods

        #region private methods
        private void RaiseFullFileNameChanged()
        {
            RaisePropertyChanged("FullFileName");
        }

        private void ValidateHash()
        {
            _fileHashValidation =
                _sha256HashValidator.Validate(FileHash);

            RaisePropertyChanged("IsHashValidOrUndefined");
        }

        private void ValidateFileName()
        {
            _filePathValidation =
                _filePathValidator.Validate(FullFileName);

            RaisePropertyChanged("IsFilePathValidOrUndefined");
        }

        #endregion private methods

        private CoercedFullFileName _fullFileName;
        private string _fileHash;
        private bool _isIncludeSubfolders = true;
        private string _objectName = string.Empty;
        private string _commentString = string.Empty;
        private string _threatExclComponentsString = string.Empty;
        private bool _needAllComponents = false;

        /// <summary>
        /// These hold the latest validation results and change only in ValidateFileName and
        /// ValidateHash; IsValid and the two ValidOrUndefined properties read them.
        /// </summary>
        private FilePathValidationError _filePathValidation;
        private Sha256HashValidationError _fileHashValidation;
        private readonly IValidatorBuilder<Sha256HashValidationError> _sha256HashValidator;
        private readonly IValidatorBuilder<FilePathValidationError> _filePathValidator;
        private ObservableCollection<ExclusionComponentModel> _threatExclusionComponents
            = new ObservableCollection<ExclusionComponentModel>();
    }
}
