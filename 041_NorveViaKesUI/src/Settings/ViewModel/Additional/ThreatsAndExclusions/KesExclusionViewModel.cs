/*
 * Provides the exclusion settings view model, which manages scan exclusions, their categories
 * (exclusion groups) and the trusted-application tags that refer to those categories. Every
 * settings change goes through Settings.Configure, which edits local and policy group lists, as
 * well as the UserTag values that link exclusions and trusted applications to a group Id. Preset
 * adding and file import both create any missing categories through AddExclusionCategory before
 * list items refer to them. Export runs on a background task and uses IsBusy to reject overlapping
 * exports. The UI thread is notified through InUiAsync when the export ends.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using NorveVia.Kis.UI.Services.LicenseManager.LimitedFeature;
using NorveVia.Kis.UI.Settings.Extensions;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.UI.Core.Cryptography;
using NorveVia.UI.Core.Settings;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Settings.Extensions;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.UI.Platform.Services.Settings.UserCommitable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Platform.Services.Settings.Configurable;
using NorveVia.UI.Core.Helpers;
using NorveVia.UI.Framework.Extensions.Enumerables;
using System.Collections.Generic;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    /// <summary>
    /// Extends the shared exclusion view model with category management and with file import and
    /// export backed by the injected importer and exporter.
    /// </summary>
    public sealed class KesExclusionViewModel : ExclusionViewModel
    {
        /// <summary>
        /// Used only by ImportLogic to read scan exclusions and exclusion groups from a file.
        /// </summary>
        private readonly ISettingsImporter _settingsImporter;
        /// <summary>
        /// Used only by ExportLogic, and there only on a background task.
        /// </summary>
        private readonly ISettingsExporter _settingsExporter;

        public KesExclusionViewModel(ICommitableConfigurableValue<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings> settings,
            IProductFeaturesProvider productFeaturesProvider,
            IPasswordAllowanceChecker passwordAllowanceChecker, 
            ProductType productType,
            ISha256Provider hashProvider,
            ISettingsImporter settingsImporter,
            ISettingsExporter settingsExporter,
            StandaloneModeProvider standaloneModeProvider,
            Func<ExclusionListItem> exclusionListItemFactory)
                : base(settings, productFeaturesProvider, passwordAllowanceChecker, productType, hashProvider, exclusionListItemFactory)
        {
            _settingsImporter = settingsImporter.EnsureArgumentIsNotNull(nameof(settingsImporter));
            _settingsExporter = settingsExporter.EnsureArgumentIsNotNull(nameof(settingsExporter));
            // The standalone flag is read once here, so it does not change for the lifetime of
            // this view model.
            IsStandalone = standaloneModeProvider.EnsureArgumentIsNotNull(nameof(standaloneModeProvider)).IsStandalone;
        }

        /// <summary>
        /// Returns the Id the group was stored under, so callers that pass no Id can learn the
        /// generated one.
        /// </summary>
        public string AddExclusionCategory(string categoryName, string categoryId = null)
        {
            // A caller-supplied Id is kept as is, which lets presets and imports keep their
            // original category Ids; an existing group with the same Id is not checked for here.
            var newCategoryId = categoryId ?? Guid.NewGuid().ToString();
            // New categories always go into the local group list, never the policy list.
            Settings.Configure(settings =>
                               {
                                    var categories = settings.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value;
                                    var category = new ExclusionGroup { Id = newCategoryId, Name = categoryName };
                                    categories.Add(category);
                                    Trace.TraceInformation($"Exclusion group added: [{category.Dump()}]");
                })
            ;
            return newCategoryId;
        }

        /// <summary>
        /// A group that any trusted application still tags is silently kept, so some of the
        /// requested groups may survive.
        /// </summary>
        public void DeleteExclusionCategories(IEnumerable<ExclusionPathGroup> deletedGroups)
        {
            // Collects every UserTag from the four trusted-application lists (local and policy,
            // with and without hash) into a set, for quick lookups.
            var allTrustedApps = Settings.Value.ScanExclusionsAndTrustedZone.LocalTrustedApplications.Value
                                         .Concat(Settings.Value.ScanExclusionsAndTrustedZone.TrustedApplications.Value)
                                         .Concat(Settings.Value.ScanExclusionsAndTrustedZone.LocalTrustedApplicationsWithHash.Value)
                                         .Concat(Settings.Value.ScanExclusionsAndTrustedZone.TrustedApplicationsWithHash.Value)
                                         .Select(ta => ta.UserTag)
                                         .ToHashSet();
            // Materialized once, so the filter is not re-run inside the Configure callback.
            // Example: if groups A and B are requested and one trusted application has UserTag B,
            // only A is deleted.
            deletedGroups = deletedGroups.Where(dg => !allTrustedApps.Contains(dg.Id)).ToArray();

            // The same Id is removed from both the local and the policy group lists, so the caller
            // does not need to know which scope a group belongs to.
            Settings.Configure(settings =>
                               {
                                   settings.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.RemoveAll(
                                                                         exclusionGroup => deletedGroups.Any(deletedGroup => deletedGroup.Id == exclusionGroup.Id)
                                                                        );
                                   settings.ScanExclusionsAndTrustedZone.ExclusionGroups.Value.RemoveAll(
                                                                                                       exclusionGroup => deletedGroups.Any(
                                                                        deletedGroup => deletedGroup.Id == exclusionGroup.Id)
                                                                   );
                });
        }

        /// <summary>
        /// Categories are created first and list items added afterwards, so the category checks see
        /// only items that existed before this call.
        /// </summary>
        public void AddPresetExclusions(IEnumerable<ExclusionPresetListItem> newExclusions)
        {
            // Tracks the category Ids created in this call, since the settings check below does
            // not see duplicates within the same batch reliably.
            var addedCategoryIds = new HashSet<string>();
            newExclusions.ForEach(ne =>
                {
                    // A category is created only when no non-admin item already uses it, no local
                    // group already has its Id, and it has not been added earlier in this batch.
                    // The HashSet.Add call is evaluated last, so it records the Id only when the
                    // other checks pass, which keeps duplicate presets from creating the same
                    // category twice.
                    if (!Items.Contains(i => !i.IsAdmin && i.CategoryId == ne.CategoryId)
                        && !Settings.Value.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.Any(g => g.Id == ne.CategoryId)
                        && addedCategoryIds.Add(ne.CategoryId))
                    {
                        // Passes the preset's own Id, so the new list items below match the stored
                        // group.
                        AddExclusionCategory(ne.CategoryName, ne.CategoryId);
                    }
                });
            // Each preset becomes a new, enabled item that keeps its category name and Id; the
            // item goes through the overridden CreateNewItem, so NeedAllComponents is also set.
            Items.AddRange(newExclusions.Select(ne => 
                                                {
                                                    var exclusionListItem = CreateNewItem(ne.Name);
                                                    exclusionListItem.CategoryName = ne.CategoryName;
                                                    exclusionListItem.CategoryId = ne.CategoryId;
                                                    exclusionListItem.Enabled = true;
                                                    return exclusionListItem;
                                                }));
            // Commits the added items to settings after the categories were written by the
            // Configure calls above.
            ApplyChanges();
        }

        /// <summary>
        /// If the Id matches neither a local nor a policy group, nothing in settings changes, but
        /// OnSettingsChangedCore is still called.
        /// </summary>
        public void RenameExclusionCategory(string categoryId, string newCategoryName)
        {
            // Renaming assigns a fresh Id rather than keeping the old one, so every exclusion and
            // trusted application tagged with the old Id must be retagged inside the same
            // Configure call. Otherwise they would point at a group that no longer exists.
            var newCategoryId = Guid.NewGuid().ToString();
            Settings.Configure(settings =>
                               {
                                   var exclusionGroup = settings.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.FirstOrDefault(g => g.Id == categoryId);
                                   // The local and policy lookups are independent, so if both
                                   // scopes hold a group with this Id, both are renamed and get
                                   // the same new Id.
                                   if (exclusionGroup is not null)
                                   {
                                       exclusionGroup.Id = newCategoryId;
                                       exclusionGroup.Name = newCategoryName;
                                       // Only items in the same scope as the matched group are
                                       // retagged: local groups retag local scan exclusions and
                                       // trusted applications, and policy groups retag policy ones.
                                       settings.ScanExclusionsAndTrustedZone.LocalScanExclusions.Value.Where(e => e.UserTag == categoryId)
                                               .ForEach(e => e.UserTag = newCategoryId);
                                       settings.ScanExclusionsAndTrustedZone.LocalTrustedApplications.Value.Where(ta => ta.UserTag == categoryId)
                                               .ForEach(ta => ta.UserTag = newCategoryId);
                                       settings.ScanExclusionsAndTrustedZone.LocalTrustedApplicationsWithHash.Value.Where(ta => ta.UserTag == categoryId)
                                               .ForEach(ta => ta.UserTag = newCategoryId);
                                   }
                                   // The variable is reused to look up the policy group with the
                                   // original categoryId, which the local block above did not
                                   // change.
                                   exclusionGroup = settings.ScanExclusionsAndTrustedZone.ExclusionGroups.Value.FirstOrDefault(g => g.Id == categoryId);
                                   if (exclusionGroup is not null)
                                   {
                                       exclusionGroup.Id = newCategoryId;
                                       exclusionGroup.Name = newCategoryName;
                                       settings.ScanExclusionsAndTrustedZone.ScanExclusions.Value.Where(e => e.UserTag == categoryId)
                                               .ForEach(e => e.UserTag = newCategoryId);
                                       settings.ScanExclusionsAndTrustedZone.TrustedApplications.Value.Where(ta => ta.UserTag == categoryId)
                                               .ForEach(ta => ta.UserTag = newCategoryId);
                                       settings.ScanExclusionsAndTrustedZone.TrustedApplicationsWithHash.Value.Where(ta => ta.UserTag == categoryId)
                                               .ForEach(ta => ta.UserTag = newCategoryId);
                                   }
                               });
            // Called after Configure so listeners refresh from the retagged settings, including
            // item category names.
            OnSettingsChangedCore();
        }

        /// <summary>
        /// Raised from OnItemsChanged, after the base class has handled the collection swap.
        /// </summary>
        public event Action<ObservableCollection<ExclusionListItem>, ObservableCollection<ExclusionListItem>> ItemsChanged;

        /// <summary>
        /// Returns the importer's result code as is; the imported items and categories are built
        /// from whatever the importer filled in.
        /// </summary>
        protected override ResultCode ImportLogic(string filePath, out List<ExclusionListItem> importedItems)
        {
            IList<ScanExclusionSettings> scanExclusions = new List<ScanExclusionSettings>();
            IList<ExclusionGroup> exclusionGroups = new List<ExclusionGroup>();
            // The importer fills both lists through ref parameters; they start empty, so an import
            // that reads nothing yields no items and adds no categories.
            var resultCode = _settingsImporter.ImportScanExclusions(filePath, ref scanExclusions, ref exclusionGroups);
            importedItems = scanExclusions.Select(x =>
                                                  {
                                                      // Each raw exclusion is wrapped in
                                                      // ScanExclusionUnitedSettings so the shared
                                                      // base-class conversion can be reused.
                                                      var exclusion = ConvertSettingsItemToListItem(new ScanExclusionUnitedSettings(x));
                                                      if (exclusion.CategoryId.IsNotNullOrWhiteSpace())
                                                      {
                                                          // The category name comes from the groups in the
                                                          // same file; a category Id with no matching group
                                                          // there gets an empty name instead of null.
                                                          exclusion.CategoryName = exclusionGroups
                                                                                  .FirstOrDefault(g => g.Id == exclusion.CategoryId)?.Name ?? string.Empty;
                                                      }
                                                      return exclusion;
                                                  }).ToList();

            // Only local groups are checked, and the set is built once before the loop below adds
            // any groups.
            var existingCategories = Settings.Value.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.Select(eg => eg.Id).ToHashSet();
            // Imported groups are added with their file Ids, so the imported items' CategoryId
            // values point at existing groups.
            foreach (var group in exclusionGroups.Where(g => !existingCategories.Contains(g.Id)))
            {
                AddExclusionCategory(group.Name, group.Id);
            }
            return resultCode;
        }

        /// <summary>
        /// Returns at once and does the export on a background task, so the caller cannot see
        /// whether the export succeeded.
        /// </summary>
        protected override void ExportLogic(string filePath, IList<ExclusionListItem> items)
        {
            Trace.TraceInformation($"Exporting {GetSettingsName()} to file {filePath}. IsBusy = {IsBusy}");
            // Stops a second export from starting while one is still running.
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;

            // The exporter runs off the UI thread; all IsBusy updates and the failure request are
            // sent back to the UI thread through InUiAsync.
            Task.Factory.StartNew(() =>
            {
                var scanExclusions = items.Select(x => ConvertListItemToSettingsItem(x)).ToList();
                // DistinctBy keeps the first item for each CategoryId, so that item's name is
                // used. Example: items in category X named "A" and then "B" give one group X named
                // "A". Blank Ids are dropped after de-duplication.
                var exclusionGroups = items.DistinctBy(x => x.CategoryId)
                                           .Where(x => x.CategoryId.IsNotNullOrWhiteSpace())
                                           .Select(exclusion => new ExclusionGroup
                                               {
                                                   Id = exclusion.CategoryId,
                                                   Name = exclusion.CategoryName
                                               })
                                           .ToList();
                var resultCode = _settingsExporter.ExportScanExclusions( filePath, scanExclusions, exclusionGroups);

                Trace.TraceInformation($"Exporting scan exclusions result: {resultCode}");

                // Any code other than EC_ERR_OK counts as a failure and is passed on in
                // ExportExclusionRequest so the UI can report it.
                if (resultCode != ResultCode.EC_ERR_OK)
                {
                    InUiAsync(() =>
                                {
                                    IsBusy = false;
                                    ExportFailedRequest.Raise(new ExportExclusionRequest(resultCode));
                                }
                        );
                }
                else
                {
                    // On success only the busy flag is cleared, and no request is raised.
                    InUiAsync(() => IsBusy = false);
                }
            });
        }

        /// <summary>
        /// Item equality is delegated to ExclusionListItem.Equals, so the base class compares items
        /// by whatever that method compares.
        /// </summary>
        protected override bool IsEqualByKeyFields(ExclusionListItem item1, ExclusionListItem item2)
            => item1.Equals(item2);

        protected override void ChangeSettingsItemList(IList<ScanExclusionUnitedSettings> settingsList, ExclusionListItem listItemViewModel)
        {
        }

        /// <summary>
        /// The base handling runs first, so ItemsChanged subscribers see the state after the base
        /// update.
        /// </summary>
        protected override void OnItemsChanged(ObservableCollection<ExclusionListItem> oldItems, ObservableCollection<ExclusionListItem> newItems)
        {
            base.OnItemsChanged(oldItems, newItems);
            ItemsChanged?.Invoke(oldItems, newItems);
        }

        /// <summary>
        /// Every item created through this view model, including items from presets, gets
        /// NeedAllComponents set to true.
        /// </summary>
        protected override ExclusionListItem CreateNewItem(string fullName)
        {
            var exclusionListItemViewModel = base.CreateNewItem(fullName);
            exclusionListItemViewModel.NeedAllComponents = true;
            return exclusionListItemViewModel;
        }
    }
}
