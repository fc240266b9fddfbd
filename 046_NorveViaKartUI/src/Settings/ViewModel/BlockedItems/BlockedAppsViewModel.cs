/*
 * Reads and edits the forbidden-applications list through IForbiddenApps and adds trusted
 * applications through the trusted-zone settings taken from the settings manager. Each native call
 * returns a ResultCode. Anything other than sOk is logged as a warning, then turned into false or,
 * when reading, into an empty list if nothing came back.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Input;
using NorveVia.UI.Platform.Services.Settings;
using TrustedZoneSettings = global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone.Settings;

namespace NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;

public sealed class BlockedAppsViewModel : BaseBlockedListViewModel
{
	private readonly IForbiddenApps _forbiddenApps;
	private readonly ICompatibilityLayerSettings<TrustedZoneSettings> _trustedZoneSettings;

	/// <summary>
	/// Case-sensitive, so "C:\A.exe" and "c:\a.exe" become two rows here.
	/// </summary>
	protected override StringComparison PathStringComparison { get; } = StringComparison.Ordinal;

	public BlockedAppsViewModel(
		IForbiddenApps forbiddenApps,
		ISettingsManager settingsManager,
		IClipboardService clipboard)
		: base(clipboard)
	{
		this._forbiddenApps = Guard.EnsureArgumentIsNotNull(forbiddenApps, nameof(forbiddenApps));
		// Only the trusted-zone settings are kept; the manager itself is not stored.
		this._trustedZoneSettings =
			Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager))
				.TrustedZoneSettings;
	}
	
	protected override IList<string> GetBlockedPaths()
	{
		// Filled through ref by the native call, and it may still be null afterwards.
		IList<string>? result = null;
		ResultCode resultCode = this._forbiddenApps.GetForbiddenApps(ref result);
		
		// A failure is only logged. The method still returns, and a null result becomes an empty
		// list, which the base shows as empty.
		if (resultCode is not ResultCode.sOk)
		{
			this.Tracer.TraceWarning(
				$"Cant get forbidden apps with result code: '{resultCode}'");
		}
		
		return result ?? new List<string>();
	}
	
	protected override bool TryUnblockItemWithSecureDesktop(string blockedItemPath)
	{
		// Used by the row's unblock command, whose caller ignores the returned bool and always
		// rebuilds.
		ResultCode result = this._forbiddenApps.RemoveForbiddenAppWithSecureDesktop(blockedItemPath);
		
		if (result is not ResultCode.sOk)
		{
			this.Tracer.TraceMethodWarning(
				$"Cant unblock forbidden app '{blockedItemPath}' with result code: '{result}'");
			return false;
		}

		return true;
	}
	
	protected override bool MoveToTrustedItemImpl(string blockedItemPath)
	{
		this.Tracer.TraceMethodStart();
		
		// The entry is added to the settings first. ApplyCompatibilityLayerSettings then pushes
		// it, and only sOk from that push lets the base go on to remove the forbidden entry.
		this._trustedZoneSettings.Apply(s => s.TrustedApps.Value.Add(new TrustedApp { Path = blockedItemPath }));
                
		ResultCode result = this._trustedZoneSettings.ApplyCompatibilityLayerSettings();
		
		this.Tracer.TraceMethodInfo($"Apply result: {result}");
		return result == ResultCode.sOk;
	}
	
	protected override bool TryUnblockItem(string blockedItemPath)
	{
		// Plain removal, used only after a successful move to trusted; the unblock command uses
		// the secure-desktop variant instead.
		ResultCode result = this._forbiddenApps.RemoveForbiddenApp(blockedItemPath);
		
		if (result is not ResultCode.sOk)
		{
			this.Tracer.TraceMethodWarning(
				$"Cant unblock forbidden app '{blockedItemPath}' with result code: '{result}'");
			return false;
		}

		return true;
	}
}
