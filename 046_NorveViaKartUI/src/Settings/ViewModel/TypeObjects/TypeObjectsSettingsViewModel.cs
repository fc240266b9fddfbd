using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Settings.ViewModel.TypeObjects;

/// <summary>
/// Edits the detection of malware utilities and adware; changes stay pending until committed or
/// discarded.
/// </summary>
public sealed class TypeObjectsSettingsViewModel : DefferedChangesLockedPolicySettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone.Settings> {
	/// <summary>
	/// Initializes a new instance of <see cref="TypeObjectsSettingsViewModel" />.
	/// </summary>
	/// <param name="settingsManager">The settings manager.</param>
	public TypeObjectsSettingsViewModel(ISettingsManager settingsManager) : base(settingsManager.EnsureArgumentIsNotNull(nameof(settingsManager)).TrustedZoneSettings, "SettingsV2")
	{
		// Each Bind ties a property name to a path in the model, so the name passed to GetValue
		// and SetValue must match the name bound here.
		Bind(nameof(MalwareUtilities), static s => s.Threats.Malware.Value);
		Bind(nameof(Adware), static s => s.Threats.Adware.Value);
	}

	/// <summary>
	/// Gets or sets a value indicating whether it is necessary to enable detection of malware utilities.
	/// </summary>
	/// <value>
	/// <c>true</c> if it is necessary to enable detection of malware utilities; otherwise, <c>false</c>.
	/// </value>
	public bool MalwareUtilities
	{
		get => GetValue<bool>(nameof(MalwareUtilities));
		set => SetValue(nameof(MalwareUtilities), value);
	}

	/// <summary>
	/// Gets or sets a value indicating whether it is necessary to enable detection of adware.
	/// </summary>
	/// <value>
	/// <c>true</c> if it is necessary to enable detection of adware; otherwise, <c>false</c>.
	/// </value>
	public bool Adware
	{
		get => GetValue<bool>(nameof(Adware));
		set => SetValue(nameof(Adware), value);
	}

	/// <summary>
	/// Commit and discard are forwarded to the settings monitor, which applies or reverts every
	/// pending change at once.
	/// </summary>
	protected override void OnCommit() => SettingsMonitor.ApplyChanges();

	protected override void OnDiscard() => SettingsMonitor.RevertChanges();
}
