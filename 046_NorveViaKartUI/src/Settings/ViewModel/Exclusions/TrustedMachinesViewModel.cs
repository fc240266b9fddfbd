/*
 * Keeps the trusted-machines list as the SfAntiCryptor exclusions list in the behaviour-detection
 * settings. Adding goes through a confirmation request whose callback is AddItem. Each add or
 * remove edits the stored list and applies the change synchronously before the list is reloaded.
 */
using System.Collections.Generic;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection;
using NorveVia.Kart.UI.Services.Settings;
using NorveVia.UI.Framework.UiKit.Input;

namespace NorveVia.Kart.UI.Settings.ViewModel.Exclusions;

using BehaviourDetectionSettings = global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.BehaviourDetection.Settings;
 
public sealed class TrustedMachinesViewModel : BaseTrustedListViewModel
{
    private readonly ICompatibilityLayerSettings<BehaviourDetectionSettings> _behaviourDetectionSettings;

    public InteractionRequest<AddMachineConfirmationObject> AddMachineRequest { get; } = new();

    public TrustedMachinesViewModel(ISettingsManager settingsManager, IClipboardService clipboard) : base(clipboard)
    {
        _behaviourDetectionSettings = settingsManager.EnsureArgumentIsNotNull()
            .BehaviourDetectionSettings;
    }

    protected override void AddCommandAction()
    {
        // AddItem is the callback handed to the request, so whatever value it is called with is
        // stored and then the list is reloaded.
        AddMachineRequest.Raise(new AddMachineConfirmationObject(AddItem));
    }

    protected override void AddItemImpl(string trustedItemPath)
    {
        // There is no duplicate check here: adding a value already present stores it again, though
        // UpdateList shows it only once.
        _behaviourDetectionSettings.Apply(s => s.SfAntiCryptor.ExclusionsList.Value.Add(trustedItemPath));

        _behaviourDetectionSettings.ApplyChangesSync();
    }

    protected override IList<string> GetTrustedPaths()
    {
        var result = _behaviourDetectionSettings.GetSettings();

        // The stored order is kept, so UpdateList shows the first of any entries that are equal
        // under PathStringComparison.
        return result.SfAntiCryptor.ExclusionsList.Value;
    }

    protected override void RemoveItem(string trustedItemPath)
    {
        // Every entry the row stands for goes (equal under PathStringComparison, so copies and
        // case variants too), else one reappears when the list reloads.
        _behaviourDetectionSettings.Apply(s =>
        {
            var paths = s.SfAntiCryptor.ExclusionsList.Value;
            for (var i = paths.Count - 1; i >= 0; i--)
            {
                if (string.Equals(paths[i], trustedItemPath, PathStringComparison))
                    paths.RemoveAt(i);
            }
        });

        _behaviourDetectionSettings.ApplyChangesSync();
    }
}
