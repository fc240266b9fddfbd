/*
 * Trusted-machine list stored as plain strings in the SfAntiCryptor exclusions of the
 * behaviour-detection settings. Adding goes through AddMachineRequest, whose confirmation object
 * calls AddItem. It keeps the base's case-insensitive comparison.
 */
using System.Collections.Generic;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

using Settings = global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection.Settings;

public sealed class TrustedMachinesViewModel : BaseTrustedListViewModel
{
	private readonly ICompatibilityLayerSettings<Settings> _behaviourDetectionSettings;

	public InteractionRequest<AddMachineConfirmationObject> AddMachineRequest { get; } = new();

	public TrustedMachinesViewModel(ISettingsManager settingsManager)
	{
		this._behaviourDetectionSettings = Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager))
			.BehaviourDetectionSettings;
	}

	protected override void AddCommandAction()
		=> this.AddMachineRequest.Raise(new AddMachineConfirmationObject(this.AddItem));

	protected override void AddItemImpl(string trustedItemPath)
	{
		this._behaviourDetectionSettings.Apply(
			s => s.SfAntiCryptor.ExclusionsList.Value.Add(trustedItemPath));
		this._behaviourDetectionSettings.ApplyChangesSync();
	}

	protected override IList<string> GetTrustedPaths()
	{
		Settings settings = this._behaviourDetectionSettings.GetSettings();
		// Returns the settings' own list, which the base only reads.
		return settings.SfAntiCryptor.ExclusionsList.Value;
	}

	protected override void RemoveItem(string trustedItemPath)
	{
		// Every entry the row stands for goes (equal under PathStringComparison, so copies and
		// case variants too), else one reappears after the rebuild.
		this._behaviourDetectionSettings.Apply(s =>
		{
			IList<string> paths = s.SfAntiCryptor.ExclusionsList.Value;
			// Iterating backwards keeps the indices of unvisited entries valid: for ["A","a","B"]
			// and "a", index 1 and then index 0 go, leaving ["B"].
			for (int i = paths.Count - 1; i >= 0; i--)
			{
				if (string.Equals(paths[i], trustedItemPath, this.PathStringComparison))
					paths.RemoveAt(i);
			}
		});
		// Pushes the removal before the base rebuilds from GetTrustedPaths.
		this._behaviourDetectionSettings.ApplyChangesSync();
	}
}
