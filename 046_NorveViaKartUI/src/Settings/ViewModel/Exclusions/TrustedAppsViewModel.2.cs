/*
 * Trusted-application list backed by the trusted-zone settings. Adding opens a file browse, writes
 * a TrustedApp, applies the compatibility settings and then removes the same path from the
 * forbidden applications. Removing deletes the matching entries and applies the changes
 * synchronously. Paths compare case-sensitively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

using Settings = global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone.Settings;

public sealed class TrustedAppsViewModel : BaseTrustedListViewModel
{
	private readonly ICompatibilityLayerSettings<Settings> _trustedZoneSettings;

	private readonly IForbiddenApps _forbiddenApps;
	
	public BrowseFileOrFolderRequest BrowseFileRequest { get; } = new();

	/// <summary>
	/// Ordinal, which matches the == used in RemoveItem.
	/// </summary>
	protected override StringComparison PathStringComparison { get; } = StringComparison.Ordinal;

	public TrustedAppsViewModel(
		ISettingsManager settingsManager,
		IForbiddenApps forbiddenApps)
	{
		this._trustedZoneSettings = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager))
			.TrustedZoneSettings;

		this._forbiddenApps = Guard.EnsureArgumentIsNotNull(forbiddenApps, nameof(forbiddenApps));
	}

	/// <summary>
	/// The browse request gets AddItem as its callback, so the chosen path goes through AddItemImpl
	/// and then UpdateList.
	/// </summary>
	protected override void AddCommandAction() => this.BrowseFileRequest.Raise(this.AddItem);

	protected override void AddItemImpl(string trustedItemPath)
	{
		this._trustedZoneSettings.Apply(s => s.TrustedApps.Value.Add(new TrustedApp { Path = trustedItemPath }));
		ResultCode result = this._trustedZoneSettings.ApplyCompatibilityLayerSettings();
		
		// The forbidden entry is removed only after the trusted entry has been applied. A failure
		// at either step is only logged, and the base still rebuilds.
		if (result is not ResultCode.sOk)
		{
			this.Tracer.TraceWarning(
				$"Add trusted application, Path: {trustedItemPath}, " +
				$"ApplyCompatibilityLayerSettings: {result}");
		}
		else
		{
			result = this._forbiddenApps.RemoveForbiddenApp(trustedItemPath);
			
			if (result is not ResultCode.sOk)
			{
				this.Tracer.TraceWarning(
					$"Add trusted application, Path: {trustedItemPath}, " +
					$"RemoveForbiddenAppResult: {result}");
			}
		}
	}

	/// <summary>
	/// Repeated TrustedApp paths collapse into one row in the base's AddListItem.
	/// </summary>
	protected override IList<string> GetTrustedPaths() =>
		this._trustedZoneSettings
			.GetSettings()
			.TrustedApps
			.Value
			.Select(ta => ta.Path)
			.ToList();

	protected override void RemoveItem(string trustedItemPath)
	{
		this._trustedZoneSettings.Apply(
			s => s.TrustedApps.Value.RemoveAll(ta => ta.Path == trustedItemPath));
		// Applies the change directly, without the compatibility-layer apply used when adding, and
		// no result is checked.
		this._trustedZoneSettings.ApplyChangesSync();
	}
}
