/*
 * Edits the file antivirus scan scope, a list of scan objects held in a committable settings
 * value, on behalf of a shared scan-scope base view model. The base class drives the UI list, and
 * this class supplies how that list is read and written and converts between UI items and settings
 * objects through two mirror-image enum mappings. Edits go through Configure and stay pending
 * until OnConfirm commits them. Settings events are subscribed through weak wrappers: a value
 * change reloads the list, and a configure re-evaluates whether confirming is allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.UI.Common.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;
using ScanObjectType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanObjectType;
using ScanScopeObjectType = NorveVia.Platform.NativeInterop.Enums.Scan.ScanObjectType;

public class FileAntivirusScanScopeViewModel : ScanScopeViewModelBase<ScanObject>
{
    /// <summary>
    /// Holds both the pending edits made through Configure and the committed state reached through
    /// Commit.
    /// </summary>
    private readonly ICommitableConfigurableValue<Settings> _settings;

    public override ScanScopeDialogScanType ScanType { get; } = ScanScopeDialogScanType.FileAntivirusScan;

    public FileAntivirusScanScopeViewModel(BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker, ICommitableConfigurableValue<Settings> settings)
        : base(backNavigationService, passwordAllowanceChecker)
    {
        _settings = Guard.EnsureArgumentIsNotNull(settings, nameof(settings));

        SubscribeEvents(settings);
    }

    /// <summary>
    /// Confirming needs pending changes and at least one enabled item, so an empty list or a list
    /// with every item disabled reports no changes.
    /// </summary>
    protected override bool HasChanges =>
        _settings.HasChanges && Items.Any(i => i.Enabled);

    protected override IList<ScanObject> GetSettingsItemList()
    {
        // Returns the list stored in the current settings value itself rather than a copy made
        // here.
        return _settings.Value.ScanScope.Value;
    }

    protected override void ApplySettingsItemList(Action<IList<ScanObject>> change)
    {
        // The guard runs only when Configure invokes the lambda, and the change then mutates the
        // ScanScope list in place.
        _settings.Configure(s => Guard.EnsureArgumentIsNotNull(change, nameof(change))(s.ScanScope.Value));
    }

    protected override void OnScanScopeEnabledChanged(ScanScopeItem scanScope)
    {
        Guard.ArgumentIsNotNull(scanScope, nameof(scanScope));

        var value = scanScope.Enabled;
        var type = ConvertScanObjectType(scanScope.Type);
        var path = scanScope.Path;
        // Matches by converted type, and a null path matches any entry of that type whatever its
        // path.
        bool Predicate(ScanObject s) => s.Type == type && (path == null || s.Path == path);

        _settings.Configure(s => s.ScanScope.Value.ActionToFirst(Predicate, o => o.Enabled = value));
    }

    protected override ScanObject ConvertListItemToSettingsItem(ScanScopeItem scanScope)
    {
        Guard.ArgumentIsNotNull(scanScope, nameof(scanScope));

        // FollowSymLinks and NoEnvExpand are set to true for every object created from a UI item,
        // because the item carries no values for them.
        return new ScanObject
        {
            Enabled = scanScope.Enabled,
            FollowSymLinks = true,
            NoEnvExpand = true,
            Type = ConvertScanObjectType(scanScope.Type),
            Recursive = scanScope.Recursive,
            Path = scanScope.Path
        };
    }

    protected override ScanScopeItem ConvertSettingsItemToListItem(ScanObject scanObject)
    {
        Guard.ArgumentIsNotNull(scanObject, nameof(scanObject));

        // IsPreset is computed from the type alone, so it is never stored in the settings.
        var item = new ScanScopeItem
        {
            Enabled = scanObject.Enabled,
            Type = ConvertScanObjectType(scanObject.Type),
            Path = scanObject.Path,
            Recursive = scanObject.Recursive,
            IsPreset = IsPresetScanObjectType(scanObject.Type)
        };

        return item;
    }

    protected override string GetSettingsName() => "FileAntivirus.ScanScope";

    /// <summary>
    /// Makes the pending Configure edits permanent; until this runs they count toward HasChanges.
    /// </summary>
    protected override void OnConfirm()
    {
        _settings.Commit();
    }

    protected override void OnSelectedItemChanged(ScanScopeItem? oldItem, ScanScopeItem? newItem)
    {
        // Clears every check mark, then checks the new selection only if it is not a preset; a
        // null or preset selection leaves nothing checked, since null?.IsPreset == false evaluates
        // to false.
        Items.ForEach(item => item.IsChecked = false);
        if (newItem?.IsPreset == false) newItem.IsChecked = true;
        base.OnSelectedItemChanged(oldItem, newItem);
    }

    /// <summary>
    /// Maps UI types to settings types; KernelMemoryFast becomes KernelMemory and StartUp becomes
    /// StartupObjects, and any unlisted value throws UnexpectedValueException.
    /// </summary>
    private static ScanObjectType ConvertScanObjectType(ScanScopeObjectType objectType)
    {
        return objectType switch
        {
            ScanScopeObjectType.Folder => ScanObjectType.Folder,
            ScanScopeObjectType.File => ScanObjectType.File,
            ScanScopeObjectType.Drive => ScanObjectType.Drive,
            ScanScopeObjectType.Masked => ScanObjectType.FileMask,
            ScanScopeObjectType.Memory => ScanObjectType.Memory,
            ScanScopeObjectType.FixedDrives => ScanObjectType.AllHardDrives,
            ScanScopeObjectType.NetworkDrives => ScanObjectType.AllNetworkDrives,
            ScanScopeObjectType.RemovableDrives => ScanObjectType.AllRemovableDrives,
            ScanScopeObjectType.Regex => ScanObjectType.Regex,
            ScanScopeObjectType.StartUp => ScanObjectType.StartupObjects,
            ScanScopeObjectType.KernelMemoryFast => ScanObjectType.KernelMemory,
            ScanScopeObjectType.BootSectors => ScanObjectType.BootSectors,
            _ => throw new UnexpectedValueException(objectType)
        };
    }

    /// <summary>
    /// Inverse of the mapping above, so a value of a listed type survives a round trip unchanged.
    /// </summary>
    private static ScanScopeObjectType ConvertScanObjectType(ScanObjectType objectType)
    {
        return objectType switch
        {
            ScanObjectType.Folder => ScanScopeObjectType.Folder,
            ScanObjectType.File => ScanScopeObjectType.File,
            ScanObjectType.Drive => ScanScopeObjectType.Drive,
            ScanObjectType.FileMask => ScanScopeObjectType.Masked,
            ScanObjectType.Memory => ScanScopeObjectType.Memory,
            ScanObjectType.AllHardDrives => ScanScopeObjectType.FixedDrives,
            ScanObjectType.AllNetworkDrives => ScanScopeObjectType.NetworkDrives,
            ScanObjectType.AllRemovableDrives => ScanScopeObjectType.RemovableDrives,
            ScanObjectType.Regex => ScanScopeObjectType.Regex,
            ScanObjectType.StartupObjects => ScanScopeObjectType.StartUp,
            ScanObjectType.KernelMemory => ScanScopeObjectType.KernelMemoryFast,
            ScanObjectType.BootSectors => ScanScopeObjectType.BootSectors,
            _ => throw new UnexpectedValueException(objectType)
        };
    }

    /// <summary>
    /// Only the three whole-drive-category types count as presets; every other type, including a
    /// single Drive, does not.
    /// </summary>
    private bool IsPresetScanObjectType(ScanObjectType objectType) =>
        objectType switch
        {
            ScanObjectType.AllHardDrives => true,
            ScanObjectType.AllRemovableDrives => true,
            ScanObjectType.AllNetworkDrives => true,
            _ => false
        };

    private void SubscribeEvents(ICommitableConfigurableValue<Settings> settings)
    {
        // Each handler is wrapped together with a callback that removes the wrapper from the same
        // event.
        settings.Configured += WeakEventHandler.Wrap(OnSettingsConfigured, h => settings.Configured -= h);
        settings.ValueChanged += WeakEventHandler.Wrap<Action<Settings, Settings>>(OnSettingsValueChanged, h => settings.ValueChanged -= h);
    }

    /// <summary>
    /// Both snapshots are ignored; the base reload reads the current value through
    /// GetSettingsItemList.
    /// </summary>
    private void OnSettingsValueChanged(Settings oldSettings, Settings newSettings) => OnSettingsChanged();

    /// <summary>
    /// Runs after each pending edit, so the confirm state is rechecked against the new HasChanges.
    /// </summary>
    private void OnSettingsConfigured() => RaiseCanConfirmChanged();
}
