/*
 * Manages the application exclusion list: it adds, renames and deletes exclusion categories in the
 * settings, adds preset exclusions, imports and exports trusted applications together with their
 * categories, and hashes the file of an item being edited. Scan exclusions and trusted
 * applications point to a category through a UserTag that equals the category id, so category
 * changes must keep those tags consistent. Rename and delete touch both the local and the
 * non-local group lists inside one Settings.Configure call. Import creates missing local
 * categories after converting the items, and export runs on a background task guarded by IsBusy
 * that reports back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.UI.Settings.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core.Cryptography;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;

public sealed class KesExclusionViewModelApp : ExclusionViewModelApp
{
    /// <summary>
    /// Importer and exporter are used only by ImportLogic and ExportLogic; the SHA-256 provider is
    /// used only by BeforeEdit to hash the edited file.
    /// </summary>
    private readonly ISettingsImporter _settingsImporter;
    private readonly ISettingsExporter _settingsExporter;
    private readonly ISha256Provider _sha256Provider;

    /// <inheritdoc />
    public KesExclusionViewModelApp(
        ICommitableConfigurableValue<Settings> settings,
        IApplicationInfoProvider applicationInfoProvider,
        ProductType productType,
        IProductFeaturesProvider productFeaturesProvider,
        AsyncLazyFactory asyncLazyFactory,
        IPasswordAllowanceChecker passwordAllowanceChecker,
        ISettingsImporter settingsImporter,
        ISettingsExporter settingsExporter,
        Kes.UI.Services.StandaloneMode.StandaloneModeProvider standaloneModeProvider,
        ISha256Provider sha256Provider,
        Func<ExclusionListItemApp> exclusionListItemAppFactory)
        : base(settings, applicationInfoProvider, productType, productFeaturesProvider, asyncLazyFactory, passwordAllowanceChecker, exclusionListItemAppFactory)
    {
        // Standalone mode is read once at construction; ShowNetworkExclude is its inverse, so the
        // network exclusion option is shown only when the product is not standalone.
        IsKesInStandalone = Guard.EnsureArgumentIsNotNull(standaloneModeProvider, nameof(standaloneModeProvider)).IsStandalone;
        ShowNetworkExclude = !IsKesInStandalone;
        _settingsImporter = Guard.EnsureArgumentIsNotNull(settingsImporter, nameof(settingsImporter));
        _settingsExporter = Guard.EnsureArgumentIsNotNull(settingsExporter, nameof(settingsExporter));
        _sha256Provider = Guard.EnsureArgumentIsNotNull(sha256Provider, nameof(sha256Provider));
    }

    /// <inheritdoc/>
    public event Action<ObservableCollection<ExclusionListItemApp>, ObservableCollection<ExclusionListItemApp>>? ItemsChanged;

    /// <inheritdoc/>
    public string AddExclusionCategory(string categoryName, string? categoryId = null)
    {
        // A caller-supplied id is reused so that items already carrying it stay linked, as with
        // presets and imported groups; otherwise a new GUID string is issued.
        var newCategoryId = categoryId ?? Guid.NewGuid().ToString();
        Settings.Configure(settings =>
        {
            // Only the local group list gets the new group, and no duplicate-id check is made
            // here, so callers check for an existing id before calling.
            var categories = settings.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value;
            var newCategory = new ExclusionGroup { Id = newCategoryId, Name = categoryName };
            categories.Add(newCategory);
            Trace.TraceInformation($"Exclusion group added: [{newCategory.Dump()}]");
        });
        return newCategoryId;
    }

    /// <inheritdoc/>
    public void DeleteExclusionCategories(IEnumerable<ExclusionAppGroup> deletedGroups)
    {
        // Collects the UserTag of every local and non-local scan exclusion, so a group still
        // referenced by any of them is kept. For example, deleting groups A and B while one
        // exclusion has UserTag A removes only B.
        var allExclusions = Settings.Value.ScanExclusionsAndTrustedZone.LocalScanExclusions.Value
            .Concat(Settings.Value.ScanExclusionsAndTrustedZone.ScanExclusions.Value)
            .Select(se => se.UserTag)
            .ToHashSet();
        // ToArray fixes the filtered set once, so the filter is not re-run inside each RemoveAll
        // predicate below.
        deletedGroups = deletedGroups.Where(dg => !allExclusions.Contains(dg.Id)).ToArray();
        Settings.Configure(settings =>
        {
            // The same id match is applied to the local list and then to the non-local list, so a
            // group present in both is removed from both.
            settings.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.RemoveAll(exclusionGroup =>
                deletedGroups.Any(deletedGroup => deletedGroup.Id == exclusionGroup.Id));

            settings.ScanExclusionsAndTrustedZone.ExclusionGroups.Value.RemoveAll(exclusionGroup =>
                deletedGroups.Any(deletedGroup => deletedGroup.Id == exclusionGroup.Id));
        });
    }

    /// <inheritdoc/>
    public void AddPresetExclusions(IEnumerable<ExclusionPresetListItem> newExclusions)
    {
        newExclusions.DistinctBy(ne => ne.CategoryId).ForEach(ne =>
        {
            // A category is created only when no non-admin item already uses its id and no local
            // group already has it. Presets are taken once per category id, because Items is not
            // filled until after this loop, so AddExclusionCategory runs at most once for that id.
            if (!Items.Contains(i => !i.IsAdmin && i.CategoryId == ne.CategoryId)
                && !Settings.Value.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.Any(g => g.Id == ne.CategoryId))
                AddExclusionCategory(ne.CategoryName, ne.CategoryId);
        });

        // Every preset becomes an item, even when several share a category id; only category
        // creation above is made distinct. Each item is enabled with all trust and skip options
        // set to true, and its display name comes from the file path.
        Items.AddRange(newExclusions.Select(ne =>
        {
            var item = CreateNewItem();
            item.FilePath = ne.Name;
            item.Name = GetApplicationName(item.FilePath);
            item.CategoryName = ne.CategoryName;
            item.CategoryId = ne.CategoryId;
            item.Enabled = true;
            item.AllowInteractWithProductUi = true;
            item.ExcludeAllTelemetry = true;
            item.ExcludeAmsiScan = true;
            item.IgnoreApplicationActivity = true;
            item.IgnoreChildApplicationActivity = true;
            item.IgnoreChildBehaviorRecursive = true;
            item.IgnoreParentApplicationRestrictions = true;
            item.SkipOpenedFiles = true;
            item.SkipNetworkTrafficScan = true;
            return item;
        }));

        // Called once, after the whole batch has been added to Items.
        ApplyChanges();
    }

    /// <inheritdoc/>
    public void RenameExclusionCategory(string categoryId, string newCategoryName)
    {
        // Renaming issues a fresh id rather than keeping the old one, so every trusted application
        // and scan exclusion tagged with the old id is retagged inside the same Configure call to
        // keep the links intact.
        string newCategoryId = Guid.NewGuid().ToString();
        Settings.Configure(settings =>
        {
            // The local group is handled first: local trusted applications, with and without hash,
            // and local scan exclusions tagged with the old id are retagged.
            var category = settings.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.FirstOrDefault(g => g.Id == categoryId);
            if (category != null)
            {
                category.Id = newCategoryId;
                category.Name = newCategoryName;

                settings.ScanExclusionsAndTrustedZone.LocalTrustedApplications.Value
                    .Concat(settings.ScanExclusionsAndTrustedZone.LocalTrustedApplicationsWithHash.Value)
                    .Where(e => e.UserTag == categoryId)
                    .ForEach(e => e.UserTag = newCategoryId);
                settings.ScanExclusionsAndTrustedZone.LocalScanExclusions.Value
                    .Where(e => e.UserTag == categoryId)
                    .ForEach(e => e.UserTag = newCategoryId);
            }
            // The non-local group with the same old id is handled next and gets the same new id.
            // If neither list holds the id, no settings change and the new GUID is discarded, but
            // OnSettingsChangedCore still runs.
            category = settings.ScanExclusionsAndTrustedZone.ExclusionGroups.Value.FirstOrDefault(g => g.Id == categoryId);
            if (category != null)
            {
                category.Id = newCategoryId;
                category.Name = newCategoryName;

                settings.ScanExclusionsAndTrustedZone.TrustedApplications.Value
                    .Concat(settings.ScanExclusionsAndTrustedZone.TrustedApplicationsWithHash.Value)
                    .Where(e => e.UserTag == categoryId)
                    .ForEach(e => e.UserTag = newCategoryId);
                settings.ScanExclusionsAndTrustedZone.ScanExclusions.Value
                    .Where(e => e.UserTag == categoryId)
                    .ForEach(e => e.UserTag = newCategoryId);
            }
        });
        OnSettingsChangedCore();
    }

    protected override ResultCode ImportLogic(string filePath, out List<ExclusionListItemApp> importedItems)
    {
        // These initial lists are replaced by the out arguments of the import call.
        IList<TrustedApplicationSettings>? importedSettings = new List<TrustedApplicationSettings>();
        IList<ExclusionGroup>? exclusionGroups = new List<ExclusionGroup>();
        // The importer's result code is returned unchanged, and items are still built from
        // whatever lists it returned.
        var resultCode = _settingsImporter.ImportTrustedApplications(filePath, out importedSettings, out exclusionGroups);
        importedItems = importedSettings.Select(x =>
        {
            var trustedApp = ConvertSettingsItemToListItem(new TrustedApplicationUnitedSettings(x));
            // The category name is looked up among the imported groups; when no group has a
            // matching id it becomes an empty string.
            if (trustedApp.CategoryId.IsNotNullOrWhiteSpace())
            {
                trustedApp.CategoryName = exclusionGroups.FirstOrDefault(g => g.Id == trustedApp.CategoryId)?.Name ?? string.Empty;
            }
            return trustedApp;
        }).ToList();

        // Only groups whose id is not yet a local group are added, and AddExclusionCategory keeps
        // their ids, so the CategoryId of each imported item stays valid.
        var existingCategories = Settings.Value.ScanExclusionsAndTrustedZone.LocalExclusionGroups.Value.Select(eg => eg.Id).ToHashSet();
        foreach (var group in exclusionGroups.Where(g => !existingCategories.Contains(g.Id)))
            AddExclusionCategory(group.Name, group.Id);
        return resultCode;
    }

    protected override void ExportLogic(string filePath, IList<ExclusionListItemApp> items)
    {
        Trace.TraceInformation($"Exporting {GetSettingsName()} to file {filePath}. IsBusy = {IsBusy}");
        // A second export requested while one is running is dropped; it is only logged above.
        if (IsBusy) return;
        IsBusy = true;

        // Work runs on a background task, and IsBusy is cleared through InUiAsync on both the
        // failure and the success path.
        Task.Factory.StartNew(() =>
        {
            // DistinctBy runs before Where, so there is one entry per category id, named from the
            // first item that carries it. Items without a category collapse into one null or
            // whitespace key that Where then drops. For example, categories A, A and "" give the
            // group list [A].
            var localExclusionGroups = items
                .DistinctBy(i => i.CategoryId)
                .Where(i => i.CategoryId.IsNotNullOrWhiteSpace())
                .Select(i => new ExclusionGroup { Id = i.CategoryId, Name = i.CategoryName })
                .ToList();

            ResultCode resultCode = _settingsExporter.ExportTrustedApplications(filePath, items.Select(x => ConvertListItemToSettingsItem(x)).ToList(), localExclusionGroups);
            Trace.TraceInformation($"Exporting trusted applications result: {resultCode}");
            // default(ResultCode) is taken as success; any other code is passed to
            // ExportFailedRequest on the UI thread.
            if (resultCode != default(ResultCode))
            {
                InUiAsync(() =>
                {
                    IsBusy = false;
                    ExportFailedRequest.Raise(new ExportExclusionRequest(resultCode));
                });
                return;
            }
            InUiAsync(() => IsBusy = false);
        });
    }

    /// <inheritdoc />
    protected override bool IsEqualByKeyFields(ExclusionListItemApp item1, ExclusionListItemApp item2) => item1.Equals(item2);

    /// <inheritdoc />
    protected override void ChangeSettingsItemList(IList<TrustedApplicationUnitedSettings> settingsList, ExclusionListItemApp listItemViewModel)
    {
    }

    /// <summary>
    /// The base handling runs first, then subscribers receive the same old and new collections.
    /// </summary>
    protected override void OnItemsChanged(ObservableCollection<ExclusionListItemApp> oldItems, ObservableCollection<ExclusionListItemApp> newItems)
    {
        base.OnItemsChanged(oldItems, newItems);
        ItemsChanged?.Invoke(oldItems, newItems);
    }

    /// <inheritdoc />
    protected override void BeforeEdit()
    {
        // After the base preparation, the trusting-criteria section of the edited item is always
        // made visible.
        base.BeforeEdit();
        EditItem.IsTrustingCriteriaVisible = true;

        // A hash is computed only when the item has none yet and has a non-blank path. The
        // calculation runs asynchronously, and the commit command's CanExecute is re-raised once
        // it finishes, so commit availability can follow the new hash.
        if (EditItem.FileHash.IsNullOrEmpty() && EditItem.FilePath.IsNotNullOrWhiteSpace())
        {
            EditItem.CalculateFileHashAsync(_sha256Provider).ContinueWith(_ => RaiseCanExecuteChanged_Commit());
        }
    }
}
