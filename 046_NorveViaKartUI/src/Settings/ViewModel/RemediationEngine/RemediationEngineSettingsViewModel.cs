using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.RemediationEngine;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Settings.ViewModel.RemediationEngine;

/// <summary>
/// Turns automatic remediation on or off; the change waits for commit or discard.
/// </summary>
public sealed class RemediationEngineSettingsViewModel : DefferedChangesLockedPolicySettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.RemediationEngine.Settings> {
	/// <summary>
	/// Initializes a new instance of <see cref="RemediationEngineSettingsViewModel" />.
	/// </summary>
	/// <param name="settingsManager">The settings manager.</param>
	public RemediationEngineSettingsViewModel(ISettingsManager settingsManager) : base(settingsManager.EnsureArgumentIsNotNull(nameof(settingsManager)).RemediationEngineSettings, "RemediationEngine")
	{
		Bind(nameof(IsEnabled), static s => s.Enabled.Value);
	}

	/// <summary>
	/// Gets or sets a value indicating whether the Remediation Engine is enabled.
	/// </summary>
	/// <value>
	/// <c>true</c> if Remediation Engine is enabled; otherwise, <c>false</c>.
	/// </value>
	public bool IsEnabled
	{
		get => GetValue<bool>(nameof(IsEnabled));
		set => SetValue(nameof(IsEnabled), value);
	}

	/// <summary>
	/// Apply and revert go to the settings monitor as one batch.
	/// </summary>
	protected override void OnCommit() => SettingsMonitor.ApplyChanges();

	protected override void OnDiscard() => SettingsMonitor.RevertChanges();
}
