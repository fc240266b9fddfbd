/*
 * Backs a dialog that adds one scan exclusion to the local exclusion settings. The constructor
 * reads the current settings once to decide read-only mode and builds a blank item to edit. The
 * user can fill the path through a browse request or compute a file hash. On commit, the item is
 * turned into a ScanExclusionSettings entry and appended to the local exclusion list through the
 * settings monitor, and then the compatibility layer is applied. Commit and cancel both end by
 * setting CloseWindowFlag and raising its change so the view closes. IsCommited tells the caller
 * whether the apply returned sOk.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Cryptography;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public sealed class ExclusionStandAloneViewModel : BaseViewModel
    {
        public ExclusionStandAloneViewModel(
            IPlatformSettingsManager settingsManager,
            IProductFeaturesProvider productFeaturesProvider,
            ProductType productType,
            ISha256Provider hashProvider,
            Func<ExclusionListItem> exclusionListItemFactory)
        {
            _productFeaturesProvider = Guard.EnsureArgumentIsNotNull(productFeaturesProvider);
            _hashProvider = Guard.EnsureArgumentIsNotNull(hashProvider);
            _settingsMonitor = Guard.EnsureArgumentIsNotNull(settingsManager).ExclusionsSettings;
            _exclusionListItemFactory = Guard.EnsureArgumentIsNotNull(exclusionListItemFactory);
            // Any change reported by the settings monitor re-raises every property, so bindings
            // such as HasUncommitedChanges re-read the monitor state.
            _settingsMonitor.Changed += (_, __) => RaiseAllPropertiesChanged();
            _settings = _settingsMonitor.GetSettings();
            // Editing is blocked only when local exclusions are disallowed and that policy is
            // mandatory: Value false with Mandatory true gives read-only, while Value false with
            // Mandatory false stays editable.
            IsReadOnly = !_settings.ScanExclusionsAndTrustedZone.AllowUseLocalScanExclusions!.Value && _settings.ScanExclusionsAndTrustedZone.AllowUseLocalScanExclusions!.Mandatory;
            ProductType = productType;
            // Wraps RaiseAllPropertiesChanged with a 50 ms interval.
            _throttler = new UiEventThrottle(() => RaiseAllPropertiesChanged(), TimeSpan.FromMilliseconds(50));
            BrowseRequest = new BrowseFileOrFolderRequest();
            // The browse request hands its chosen path object to AddPathAsExclusion, which writes
            // it into the current EditItem.
            BrowseCommand = new DelegateCommand(() => BrowseRequest.Raise(AddPathAsExclusion));
            // Commit is enabled only while CanCommit holds: the item is valid and the dialog is
            // not read-only.
            Commit = new RelayCommand(CommitChanges, CanCommit);
            Cancel = new DelegateCommand(Discard);
            CalculateHashCommand = new DelegateCommand<ExclusionListItem>(item => CalculateHash(item));
            // Built last because CreateNewItem reads ProductType and _productFeaturesProvider,
            // which must already be assigned.
            EditItem = CreateNewItem();
        }

        public BrowseFileOrFolderRequest BrowseRequest { get; private set; }

        public ICommand BrowseCommand { get; private set; }

        public ICommand Commit { get; private set; }

        public ICommand Cancel { get; private set; }

        public ICommand CalculateHashCommand { get; private set; }

        public bool HasUncommitedChanges => _settingsMonitor.HasChanges;

        /// <summary>
        /// Always Add: this dialog only creates a new exclusion and never edits an existing one.
        /// </summary>
        public ListEditionState ListEditionState => ListEditionState.Add;

        public bool CloseWindowFlag { get; private set; }

        public ProductType ProductType { get; }

        public bool IsReadOnly {
            get {
                return _isReadOnly;
            }
            set {
                _isReadOnly = value;
            }
        }

        public bool IsCommited {
            get;
            set;
        }

        public ExclusionListItem EditItem {
            get {
                return _editItem;
            }
            set {
                _editItem = value;
                RaisePropertyChanged(nameof(EditItem));
            }
        }

        private ExclusionListItem CreateNewItem()
        {
            var result = _exclusionListItemFactory();
            // Passing an empty list gives the full set of known components without enabling any of
            // them here.
            result.Components = GetComponentsFromStringList(new List<string>());
            return result;
        }

        private void AddPathAsExclusion(FileSystemPathObject pathObject)
        {
            // A null or empty path, such as from a cancelled browse, leaves EditItem unchanged.
            if (string.IsNullOrEmpty(pathObject.Path))
                return;
            EditItem.FullFileName = ThreatExclusionsController.NormalizePathToThreat(pathObject.Path);
        }

        private ScanExclusionSettings ConvertListItemToSettingsItem(ExclusionListItem item)
        {
            // Fields start as empty strings with no hash type, so any null field on the item ends
            // up as an empty value rather than null.
            var result = new ScanExclusionSettings
            {
                ObjectName = string.Empty,
                FileHash = string.Empty,
                FileHashType = FileHashType.FileHashNone,
                Enabled = item.Enabled,
                Comment = item.CommentString,
                ObjectMask = new ObjectMaskSettings
                {
                    Recursive = true,
                    ObjectPath = string.Empty,
                },
            };

            if (item.FileHash != null)
            {
                // A lone "*" is stored as an empty hash. The type is SHA-256 only if something
                // remains after trimming asterisks, so "*" gives an empty hash with type None, and
                // a real hex digest is kept with type SHA-256.
                result.FileHash = item.FileHash.Equals("*") ? string.Empty : item.FileHash;
                result.FileHashType = string.IsNullOrWhiteSpace(item.FileHash.Trim('*')) ? FileHashType.FileHashNone : FileHashType.FileHashSHA256;
            }

            if (item.ObjectName != null)
            {
                result.ObjectName = item.ObjectName.Equals("*") ? string.Empty : item.ObjectName;
            }

            if (item.FullFileName != null)
            {
                result.ObjectMask!.ObjectPath = item.FullFileName.Equals("*") ? string.Empty : item.FullFileName;
            }

            // Cleared before filling. When the item needs all components, the list is left empty
            // instead of naming each one.
            result.Components.Clear();
            if (!item.NeedAllComponents)
            {
                result.Components.AddRange(GetListString(item.Components));
            }

            return result;
        }

        private ObservableCollection<ExclusionComponentModel> GetComponentsFromStringList(IEnumerable<string> components)
        {
            var threatExclComponents = ExclusionComponentModel.CreateAllKnownComponents(_productFeaturesProvider, ProductType);

            foreach (var componentStr in components)
            {
                // Each native task name is parsed into a task id and matched to the known
                // component mapped to that id. Names that fail to parse or match nothing are
                // logged and skipped, and a repeated name just enables the same component again.
                var componentValue = threatExclComponents.FirstOrDefault(c =>
                {
                    PragueTaskId taskId = default;
                    return PragueTaskIdConverter.TryParseNativeName(componentStr, out taskId) && c.ThreatExclusionComponent == ThreatExclusionsController.GetComponentByTaskId(taskId);
                });
                if (componentValue != null)
                {
                    componentValue.IsEnabled = true;
                }
                else
                {
                    Trace.TraceWarning($@"Can't find suitable component for {componentStr} !");
                }
            }

            // Copies every known component, enabled or not, in the order CreateAllKnownComponents
            // produced.
            var resultValue = new ObservableCollection<ExclusionComponentModel>();
            foreach (var threatComponent in threatExclComponents)
            {
                resultValue.Add(threatComponent);
            }

            return resultValue;
        }

        private IEnumerable<string> GetListString(IEnumerable<ExclusionComponentModel> threatExclComponents)
        {
            Guard.ArgumentIsNotNull(threatExclComponents);
            var listStrings = new List<string>();
            // Only enabled components contribute, each as one task name.
            foreach (var threatExclComponent in threatExclComponents.Where(c => c.IsEnabled))
            {
                // only first task is the right choice
                listStrings.Add(ThreatExclusionsController.GetTasksNamesByComponent(threatExclComponent.ThreatExclusionComponent)[0]);
            }

            return listStrings;
        }

        private void CommitChanges()
        {
            // Applies through the monitor. If the local exclusion list Value is null, the
            // null-conditional call means nothing is added.
            _settingsMonitor.Apply(settings =>
            {
                settings.ScanExclusionsAndTrustedZone.LocalScanExclusions.Value?.Add(ConvertListItemToSettingsItem(EditItem));
            });

            // The compatibility layer is applied after the local change. Only sOk counts as
            // committed.
            var result = _settingsMonitor.ApplyCompatibilityLayerSettings();
            if (result == ResultCode.sOk)
            {
                Trace.TraceInformation("Exclusion changes commited");

                IsCommited = true;
            }
            else
            {
                Trace.TraceInformation("Exclusion changes were not commited");

                IsCommited = false;
            }

            // The window is closed whether or not the apply succeeded, so callers must check
            // IsCommited.
            CloseWindowFlag = true;
            RaisePropertyChanged(nameof(CloseWindowFlag)); // close window
        }

        private void Discard()
        {
            Trace.TraceInformation("Discard standalone exclusion changes");

            // Drops pending monitor changes before closing, so nothing from this dialog is kept.
            _settingsMonitor.RevertChanges();
            IsCommited = false;

            CloseWindowFlag = true;
            RaisePropertyChanged(nameof(CloseWindowFlag)); // close window
        }

        private void CalculateHash(ExclusionListItem item)
        {
            if (item == null)
                return;

            // Asterisks are trimmed from both ends, so "*C:\a.exe*" becomes "C:\a.exe". A null
            // name, invalid path characters or a missing file clear the hash to empty instead of
            // leaving a stale value.
            var fileName = item.FullFileName?.Trim('*');
            if (fileName?.IndexOfAny(Path.GetInvalidPathChars()) == -1 && File.Exists(fileName))
            {
                item.FileHash = _hashProvider.FromFile(fileName, true);
            }
            else
            {
                item.FileHash = string.Empty;
            }
        }

        private bool IsValidModel()
        {
            return EditItem.IsValid();
        }

        private bool CanCommit()
        {
            // Read-only mode blocks commit even for a valid item.
            return IsValidModel() && !IsReadOnly;
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");
        private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings> _settingsMonitor;
        /// <summary>
        /// A snapshot taken once in the constructor and used only to compute IsReadOnly, so later
        /// settings changes do not update read-only mode.
        /// </summary>
        private readonly NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings _settings;
        private readonly IProductFeaturesProvider _productFeaturesProvider;
        /// <summary>
        /// Created in the constructor with a 50 ms interval.
        /// </summary>
        private readonly UiEventThrottle _throttler;
        private readonly ISha256Provider _hashProvider;
        private readonly Func<ExclusionListItem> _exclusionListItemFactory;
        private bool _isReadOnly;
        private ExclusionListItem _editItem;
    }
}
