/*
 * Maps the on-access settings' DetectBehavior and ScanAction pair to a single
 * ThreatDetectionActionType for the UI, and back, tracing the raw values before and after each
 * write. When DetectBehavior is ADT, reading depends only on the interactive-mode flag; otherwise
 * the result follows ScanAction. Writing sets both raw fields for each choice. The optional
 * settings source supplies the original ScanAction to keep when switching to ADT.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using OasSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;
using DetectBehavior = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.DetectBehavior;
using ScanAction = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanAction;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus
{
    public sealed class ThreatDetectionActionTypeOasAccessors : IThreatDetectionActionTypeAccessors<OasSettings>
    {
        [NotNull]
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Settings");

        /// <summary>
        /// May be null; then switching to ADT leaves ScanAction as it already is.
        /// </summary>
        private readonly ISettingsWithEnabledAndLevel<OasSettings> _settings;

        public ThreatDetectionActionTypeOasAccessors([CanBeNull] ISettingsWithEnabledAndLevel<OasSettings> settings = null)
        {
            _settings = settings;
        }

        public ThreatDetectionActionType GetThreatDetectionActionType(OasSettings oasSettings, bool isInteractiveMode)
        {
            // ADT hides ScanAction entirely: the result depends only on isInteractiveMode. So
            // ADT maps to PromptForAction or SelectActionAutomatically.
            if (oasSettings.DetectBehavior.Value == DetectBehavior.ADT)
                return isInteractiveMode ? ThreatDetectionActionType.PromptForAction : ThreatDetectionActionType.SelectActionAutomatically;

            var scanAction = oasSettings.ScanAction.Value;
            // A ScanAction outside these four throws UnexpectedValueException instead of falling
            // back to a default.
            return scanAction switch
            {
                ScanAction.ACTION_DENY => ThreatDetectionActionType.Block,
                ScanAction.ACTION_TRIER_IF_FAILED_KILL => ThreatDetectionActionType.DisinfectDeleteIfFailes,
                ScanAction.ACTION_TRIER_IF_FAILED_DENY => ThreatDetectionActionType.DisinfectBlockIfFailes,
                ScanAction.ACTION_ALLOW => ThreatDetectionActionType.Report,
                _ => throw new UnexpectedValueException(scanAction, nameof(scanAction))
            };
        }

        public void SetThreatDetectionActionType(OasSettings oasSettings, ThreatDetectionActionType threatDetectionActionType, bool isInteractiveMode = false)
        {
            // Both traces record the two raw fields, so the logs show what was actually written
            // for the chosen UI value.
            Tracer.TraceInformation($"Before set threat detection action type: {threatDetectionActionType}. " +
                                    $"DetectBehavior: {oasSettings.DetectBehavior.Value}. ScanAction: {oasSettings.ScanAction.Value}");

            switch (threatDetectionActionType)
            {
                // Both choices store identical values, so Get tells them apart only by its
                // isInteractiveMode argument.
                case ThreatDetectionActionType.SelectActionAutomatically:
                case ThreatDetectionActionType.PromptForAction:
                    oasSettings.DetectBehavior.Value = DetectBehavior.ADT;
                    // Restores the original ScanAction so a non-ADT choice made earlier does not
                    // remain under ADT. Example: the original is ACTION_DENY, the user picks
                    // Report (ACTION_ALLOW) and then PromptForAction, and ScanAction returns to
                    // ACTION_DENY.
                    oasSettings.ScanAction.Value = _settings?.GetOriginalSettings()?.ScanAction.Value ?? oasSettings.ScanAction.Value;
                    break;
                case ThreatDetectionActionType.Block:
                    // Get maps ACTION_DENY back to Block as long as DetectBehavior is not ADT.
                    oasSettings.DetectBehavior.Value = DetectBehavior.AIEST;
                    oasSettings.ScanAction.Value = ScanAction.ACTION_DENY;
                    break;
                case ThreatDetectionActionType.DisinfectDeleteIfFailes:
                    oasSettings.DetectBehavior.Value = DetectBehavior.AIEST_DIS;
                    oasSettings.ScanAction.Value = ScanAction.ACTION_TRIER_IF_FAILED_KILL;
                    break;
                case ThreatDetectionActionType.DisinfectBlockIfFailes:
                    oasSettings.DetectBehavior.Value = DetectBehavior.AIEST_DIS;
                    oasSettings.ScanAction.Value = ScanAction.ACTION_TRIER_IF_FAILED_DENY;
                    break;
                case ThreatDetectionActionType.Report:
                    // Writes the zero value of DetectBehavior, paired with ACTION_ALLOW.
                    oasSettings.DetectBehavior.Value = default(DetectBehavior);
                    oasSettings.ScanAction.Value = ScanAction.ACTION_ALLOW;
                    break;
                default:
                    // Undefined enum values throw before anything is written, so the settings stay
                    // unchanged.
                    throw new UnexpectedValueException(threatDetectionActionType, nameof(threatDetectionActionType));
            }

            Tracer.TraceInformation($"After set threat detection action type: {threatDetectionActionType}. " +
                                    $"DetectBehavior: {oasSettings.DetectBehavior.Value}. ScanAction: {oasSettings.ScanAction.Value}");
        }
    }
}
