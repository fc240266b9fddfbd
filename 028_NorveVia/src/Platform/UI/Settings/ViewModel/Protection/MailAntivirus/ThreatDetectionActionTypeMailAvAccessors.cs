/*
 * Translates between the mail settings' DetectBehavior and ScanAction pair and a single
 * ThreatDetectionActionType. On read, UsePerTypeAction maps to prompt or automatic depending on
 * the interactive-mode flag; any other behavior is decided by ScanAction alone. On write, both
 * fields are always set, and the optional transaction supplies the original ScanAction for the
 * prompt and automatic choices. Values outside the handled cases throw UnexpectedValueException.
 */
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Exceptions;


namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.MailAntivirus
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.Settings;
    /// <summary>
    /// Provides methods for accessing the <see cref="ThreatDetectionActionType"/> property of
    /// <see cref="Settings"/> type.
    /// </summary>
    public sealed class ThreatDetectionActionTypeMailAvAccessors
        : IThreatDetectionActionTypeAccessors<Settings>
    {
        
        /// <summary>
        /// May be null. In that case the prompt and automatic branch keeps the settings' current
        /// ScanAction.
        /// </summary>
        private readonly ICommitableConfigurableValue<Settings> _settings;

        public ThreatDetectionActionTypeMailAvAccessors(ICommitableConfigurableValue<Settings> settings = null)
        {
            _settings = settings;     
        }

        public ThreatDetectionActionType GetThreatDetectionActionType(
            Settings kscCompMailAvSettings, bool isInteractiveMode)
        {
            // Checked before ScanAction, so in per-type mode the scan action is ignored. For
            // example, UsePerTypeAction with isInteractiveMode false returns
            // SelectActionAutomatically.
            if (kscCompMailAvSettings.DetectBehavior.Value == DetectBehavior.UsePerTypeAction)
                return isInteractiveMode
                    ? ThreatDetectionActionType.PromptForAction
                    : ThreatDetectionActionType.SelectActionAutomatically;

            // Only three ScanAction values map to an action; any other value reaches the default
            // case and throws.
            var scanAction = kscCompMailAvSettings.ScanAction.Value;
            switch (scanAction)
            {
                case ScanAction.DisinfectOrDelete:
                    return ThreatDetectionActionType.DisinfectDeleteIfFailes;
                case ScanAction.TryToDisinfectOrBlock:
                    return ThreatDetectionActionType.DisinfectBlockIfFailes;
                case ScanAction.Deny:
                    return ThreatDetectionActionType.Block;
                default:
                    throw new UnexpectedValueException(scanAction, nameof(scanAction));
            }
        }

        public void SetThreatDetectionActionType(
            Settings kscCompMailAvSettings, 
            ThreatDetectionActionType threatDetectionActionType,
            bool isInteractiveMode = false)
        {
            // isInteractiveMode is not read here. Prompt and automatic write the same values, and
            // only the getter's mode argument tells them apart.
            switch (threatDetectionActionType)
            {
                case ThreatDetectionActionType.SelectActionAutomatically:
                case ThreatDetectionActionType.PromptForAction:
                    kscCompMailAvSettings.DetectBehavior.Value = DetectBehavior.UsePerTypeAction;
                    // Restores ScanAction from the transaction's original value, so switching from
                    // Block back to per-type mode does not leave Deny in place. Without a
                    // transaction, the current value stays.
                    kscCompMailAvSettings.ScanAction.Value = _settings?.OriginalValue.ScanAction.Value
                        ?? kscCompMailAvSettings.ScanAction.Value;
                    break;
                case ThreatDetectionActionType.Block:
                    // The getter reads these back by ScanAction alone. For example, Deny gives
                    // Block whatever DetectBehavior is stored.
                    kscCompMailAvSettings.DetectBehavior.Value = DetectBehavior.BlockObject;
                    kscCompMailAvSettings.ScanAction.Value = ScanAction.Deny;
                    break;
                case ThreatDetectionActionType.DisinfectDeleteIfFailes:
                    // Both disinfect choices share AutomaticDisinfect. Only ScanAction separates
                    // DisinfectOrDelete from TryToDisinfectOrBlock.
                    kscCompMailAvSettings.DetectBehavior.Value = DetectBehavior.AutomaticDisinfect;
                    kscCompMailAvSettings.ScanAction.Value = ScanAction.DisinfectOrDelete;
                    break;
                case ThreatDetectionActionType.DisinfectBlockIfFailes:
                    kscCompMailAvSettings.DetectBehavior.Value = DetectBehavior.AutomaticDisinfect;
                    kscCompMailAvSettings.ScanAction.Value = ScanAction.TryToDisinfectOrBlock;
                    break;
                default:
                    throw new UnexpectedValueException(threatDetectionActionType, nameof(threatDetectionActionType));
            }
        }
    }
}
