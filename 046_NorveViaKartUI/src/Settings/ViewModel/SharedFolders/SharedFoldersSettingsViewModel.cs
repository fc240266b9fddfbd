using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Settings.ViewModel.SharedFolders;

/// <summary>
/// Edits shared-folder protection: whether it is on and how long a session stays blocked.
/// </summary>
public sealed class SharedFoldersSettingsViewModel : DefferedChangesLockedPolicySettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection.Settings> {
	/// <summary>
	/// Initializes a new instance of <see cref="SharedFoldersSettingsViewModel" />.
	/// </summary>
	/// <param name="settingsManager">The settings manager.</param>
	public SharedFoldersSettingsViewModel(ISettingsManager settingsManager) : base(settingsManager.EnsureArgumentIsNotNull(nameof(settingsManager)).BehaviourDetectionSettings, "BehaviourDetection")
	{
		Bind(nameof(EnableSharedFoldersAnticryptor), static s => s.Enabled.Value);
		// The timeout is unsigned, so a negative value can never reach the model.
		Bind(nameof(BlockSessionTimeout), static s => s.SfAntiCryptor.BlockSessionTimeout.Value);
	}

	/// <summary>
	/// Gets or sets a value indicating whether it is necessary to utilize Network Anticryptor that monitors the state of all shared folders on the computer.
	/// </summary>
	/// <value>
	/// <c>true</c> if it is necessary to utilize Network Anticryptor; otherwise, <c>false</c>.
	/// </value>
	public bool EnableSharedFoldersAnticryptor
	{
		get => GetValue<bool>(nameof(EnableSharedFoldersAnticryptor));
		set => SetValue(nameof(EnableSharedFoldersAnticryptor), value);
	}

	/// <summary>
	/// Gets or sets the block session timeout for Network Anticryptor.
	/// </summary>
	/// <value>
	/// The block session timeout for Network Anticryptor.
	/// </value>
	public uint BlockSessionTimeout
	{
		get => GetValue<uint>(nameof(BlockSessionTimeout));
		set => SetValue(nameof(BlockSessionTimeout), value);
	}
	
	/// <summary>
	/// Pending changes reach the stored settings only here; OnDiscard reverts them all.
	/// </summary>
	protected override void OnCommit() => SettingsMonitor.ApplyChanges();

	protected override void OnDiscard() => SettingsMonitor.RevertChanges();
}
