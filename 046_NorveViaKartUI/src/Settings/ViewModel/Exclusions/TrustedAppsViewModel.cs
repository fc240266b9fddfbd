/*
 * Keeps the trusted-applications list in the trusted-zone settings. Adding starts with a file
 * browse request whose result goes through AddItem. The path is written into the settings and the
 * compatibility layer is applied; only if that succeeds is the path removed from the forbidden
 * apps. Removing drops matching entries and applies the change synchronously.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.UI.Framework.UiKit.Input;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

using TrustedZoneSettings = global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone.Settings;

public sealed class TrustedAppsViewModel : BaseTrustedListViewModel
{
    private readonly ICompatibilityLayerSettings<TrustedZoneSettings>  _trustedZoneSettings;
    private readonly IForbiddenApps _forbiddenApps;
    public BrowseFileOrFolderRequest BrowseFileRequest { get; } = new();

    /// <summary>
    /// Ordinal here, so "C:\App.exe" and "c:\app.exe" are two rows. The == in RemoveItem matches
    /// the same way.
    /// </summary>
    protected override StringComparison PathStringComparison { get; } = StringComparison.Ordinal;

    public TrustedAppsViewModel(ISettingsManager settingsManager, IForbiddenApps forbiddenApps, IClipboardService clipboard)
        : base(clipboard) 
    {
        _trustedZoneSettings = settingsManager.EnsureArgumentIsNotNull().TrustedZoneSettings;
        _forbiddenApps = forbiddenApps.EnsureArgumentIsNotNull();
    }

    protected override void AddCommandAction() => BrowseFileRequest.Raise(AddItem);

    protected override void AddItemImpl(string trustedItemPath)
    {
        _trustedZoneSettings.Apply(s => s.TrustedApps.Value.Add(new TrustedApp { Path = trustedItemPath }));

        var result = _trustedZoneSettings.ApplyCompatibilityLayerSettings();

        // On failure the forbidden-app entry is left alone, and AddItem still reloads the list
        // afterwards.
        if (result != ResultCode.sOk)
        {
            Tracer.TraceWarning($"Add trusted application, Path: {trustedItemPath}, " +
                                $"ApplyCompatibilityLayerSettings: {result}");

            return;
        }

        result = _forbiddenApps.RemoveForbiddenApp(trustedItemPath);

        // A failed removal is only logged, and the path stays added as trusted.
        if (result == ResultCode.sOk) 
            return;

        Tracer.TraceWarning($"Add trusted application, Path: {trustedItemPath}, " +
                            $"RemoveForbiddenAppResult: {result}");
    }

    protected override IList<string> GetTrustedPaths() =>
        _trustedZoneSettings
            .GetSettings()
            .TrustedApps
            .Value
            .Select(ta => ta.Path)
            .ToList();

    protected override void RemoveItem(string trustedItemPath)
    {
        // Removes every stored entry with exactly this path, so a duplicated path disappears in
        // one step.
        _trustedZoneSettings.Apply(s => s.TrustedApps.Value.RemoveAll(ta => ta.Path == trustedItemPath));

        _trustedZoneSettings.ApplyChangesSync();
    }
}
