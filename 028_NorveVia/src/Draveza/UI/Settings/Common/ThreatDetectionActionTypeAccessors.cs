/*
 * Translates between one UI-level threat action choice and the raw fields of two settings shapes.
 * In ProtectionSettings the choice is a ScanAction code plus the TryDisinfect, TryDelete and
 * TryDeleteContainer booleans. In MCSettings it is the nested ProtectionSettings' DetectBehavior
 * code plus two AllowedActions flags. The getters decode those fields into one
 * ThreatDetectionActionType, using isInteractiveMode to separate prompting from automatic
 * selection, and the setters encode a chosen type back. For ProtectionSettings, an optional
 * OnDemandSettings source supplies original values, which are copied back verbatim when the
 * requested type matches what they decode to and otherwise refill the flags that the chosen type
 * leaves open.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Mailav;
using NorveVia.Platform.NativeInterop.Enums.Scan;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using DetectBehaivor = NorveVia.Platform.NativeInterop.Eka.Antimalware.DetectBehaivor;
using MCSettings = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Mailav.MCSettings;

namespace NorveVia.Kis.UI.Settings.Common
{
    /// <summary>
    /// Implements the accessor interface for both settings types, so one instance can serve views
    /// over either; only the ProtectionSettings path consults the injected settings source.
    /// </summary>
    public sealed class ThreatDetectionActionTypeAccessors
        :
        IThreatDetectionActionTypeAccessors<ProtectionSettings>,

        IThreatDetectionActionTypeAccessors<MCSettings>
    {
        /// <summary>
        /// Source of original settings; may be null, in which case GetOriginalSettings yields null
        /// and the ProtectionSettings setter keeps current flag values or writes canonical ones.
        /// </summary>
        private readonly ISettings<OnDemandSettings> _settings;

        /// <summary>
        /// The source is optional; without it no original values are restored or reused when a type
        /// is written.
        /// </summary>
        public ThreatDetectionActionTypeAccessors(
            ISettings<OnDemandSettings> settings = null)
        {
            _settings = settings;
        }

        #region IThreatDetectionActionTypeAccessors

        public ThreatDetectionActionType GetThreatDetectionActionType(
            ProtectionSettings protectionSettings,
            bool isInteractiveMode)
        {
            Guard.ArgumentIsNotNull(protectionSettings, nameof(protectionSettings));

            // ScanAction is stored as a raw unsigned code; the cast lets the switch match named
            // values, and any code outside the four handled ones reaches the default and throws.
            var scanAction = (ScanAction)protectionSettings.ScanAction;
            switch (scanAction)
            {
                case ScanAction.Allow:
                    return ThreatDetectionActionType.Allow;

                // Report and AskUser are not told apart here: both decode to PromptForAction in
                // interactive mode and to SelectActionAutomatically otherwise.
                case ScanAction.Report:
                case ScanAction.AskUser:
                    return isInteractiveMode ? ThreatDetectionActionType.PromptForAction : ThreatDetectionActionType.SelectActionAutomatically;

                // Under Disinfect the two booleans pick the concrete action and TryDeleteContainer
                // is not read; e.g. TryDisinfect=false with TryDelete=true gives Delete, and both
                // false gives Block.
                case ScanAction.Disinfect:
                    {
                        if (protectionSettings.TryDisinfect)
                        {
                            return protectionSettings.TryDelete
                                ? ThreatDetectionActionType.DisinfectDeleteIfFailes
                                : ThreatDetectionActionType.Disinfect;
                        }
                        else
                        {
                            return protectionSettings.TryDelete
                                ? ThreatDetectionActionType.Delete
                                : ThreatDetectionActionType.Block;
                        }
                    }

                default:
                    throw new UnexpectedValueException(scanAction, nameof(scanAction));
            }
        }

        public ThreatDetectionActionType GetThreatDetectionActionType(
            MCSettings mailAvSettings,
            bool isInteractiveMode)
        {
            Guard.ArgumentIsNotNull(mailAvSettings, nameof(mailAvSettings));

            var protectionSettings = mailAvSettings.ProtectionSettings;
            // The nested ProtectionSettings must exist; Guard.IsNotNull fails with the given
            // condition text otherwise.
            Guard.IsNotNull(
                protectionSettings, "mailAv.protectionSettings != null",
                nameof(protectionSettings));

            // DetectBehavior is cast to ScanAction so the same codes drive this switch as in the
            // ProtectionSettings overload.
            var detectBehavior = (ScanAction)protectionSettings.DetectBehavior;
            switch (detectBehavior)
            {
                case ScanAction.Allow:
                    return ThreatDetectionActionType.Allow;

                // Unlike the ProtectionSettings getter, AskUser and Report differ here: AskUser
                // maps to prompting when the scan completes, Report to PromptForAction, and both
                // become automatic selection outside interactive mode.
                case ScanAction.AskUser:
                    return isInteractiveMode ? ThreatDetectionActionType.PromptForActionWhenScanIsComplete : ThreatDetectionActionType.SelectActionAutomatically;

                case ScanAction.Report:
                    return isInteractiveMode ? ThreatDetectionActionType.PromptForAction : ThreatDetectionActionType.SelectActionAutomatically;

                case ScanAction.Disinfect:
                    {
                        // The two AllowedActions flags form a 2x2 table: delete-allowed plus
                        // containers gives DisinfectDeleteIfFailes, delete-allowed only gives
                        // Disinfect, containers only gives Delete, neither gives Block; other
                        // flags do not affect the result.
                        return protectionSettings.AllowedActions.HasFlag(ThreatsDisinfectionActionsType.KL_EASP_AB_DELETE_ALLOWED)
                            ? protectionSettings.AllowedActions.HasFlag(ThreatsDisinfectionActionsType.EASP_AB_DELETE_CONTAINERS_ALLOWED)
                                ? ThreatDetectionActionType.DisinfectDeleteIfFailes
                                : ThreatDetectionActionType.Disinfect
                            : protectionSettings.AllowedActions.HasFlag(ThreatsDisinfectionActionsType.EASP_AB_DELETE_CONTAINERS_ALLOWED)
                                ? ThreatDetectionActionType.Delete
                                : ThreatDetectionActionType.Block;
                    }

                default:
                    throw new UnexpectedValueException(detectBehavior, "scanAction");
            }
        }

        /// <summary>
        /// isInteractiveMode is used only to decide whether the original settings decode to the
        /// requested type; it defaults to false.
        /// </summary>
        public void SetThreatDetectionActionType(
            ProtectionSettings protectionSettings,
            ThreatDetectionActionType threatDetectionActionType,
            bool isInteractiveMode = false)
        {
            Guard.ArgumentIsNotNull(protectionSettings, nameof(protectionSettings));

            // Trying the originals first keeps their exact flag combination when the user picks
            // the type they decode to, instead of the canonical values written by the switch
            // below.
            if (TrySetOriginalThreatDetectionAction(threatDetectionActionType, isInteractiveMode, protectionSettings))
            {
                return;
            }

            switch (threatDetectionActionType)
            {
                // Prompt, automatic and Allow choices set only the ScanAction code; the three
                // booleans take the original values when available and otherwise stay as they are,
                // so an earlier disinfect choice survives.
                case ThreatDetectionActionType.PromptForActionWhenScanIsComplete:
                    protectionSettings.ScanAction = (uint)ScanAction.AskUser;
                    protectionSettings.TryDisinfect = GetOriginalSettings()?.TryDisinfect ?? protectionSettings.TryDisinfect;
                    protectionSettings.TryDelete = GetOriginalSettings()?.TryDelete ?? protectionSettings.TryDelete;
                    protectionSettings.TryDeleteContainer = GetOriginalSettings()?.TryDeleteContainer ?? protectionSettings.TryDeleteContainer;
                    break;

                case ThreatDetectionActionType.PromptForAction:
                    protectionSettings.ScanAction = (uint)ScanAction.Report;
                    protectionSettings.TryDisinfect = GetOriginalSettings()?.TryDisinfect ?? protectionSettings.TryDisinfect;
                    protectionSettings.TryDelete = GetOriginalSettings()?.TryDelete ?? protectionSettings.TryDelete;
                    protectionSettings.TryDeleteContainer = GetOriginalSettings()?.TryDeleteContainer ?? protectionSettings.TryDeleteContainer;
                    break;

                // PromptForAction and SelectActionAutomatically write the same Report code; the
                // getter tells them apart only through isInteractiveMode.
                case ThreatDetectionActionType.SelectActionAutomatically:
                    protectionSettings.ScanAction = (uint)ScanAction.Report;
                    protectionSettings.TryDisinfect = GetOriginalSettings()?.TryDisinfect ?? protectionSettings.TryDisinfect;
                    protectionSettings.TryDelete = GetOriginalSettings()?.TryDelete ?? protectionSettings.TryDelete;
                    protectionSettings.TryDeleteContainer = GetOriginalSettings()?.TryDeleteContainer ?? protectionSettings.TryDeleteContainer;
                    break;

                // Disinfect-family choices write fixed booleans, with TryDeleteContainer following
                // TryDelete; each combination decodes back to the same type, e.g. Delete writes
                // false/true, which the getter reads as Delete.
                case ThreatDetectionActionType.DisinfectDeleteIfFailes:
                    protectionSettings.ScanAction = (uint)ScanAction.Disinfect;
                    protectionSettings.TryDisinfect = true;
                    protectionSettings.TryDelete = true;
                    protectionSettings.TryDeleteContainer = true;
                    break;

                case ThreatDetectionActionType.Delete:
                    protectionSettings.ScanAction = (uint)ScanAction.Disinfect;
                    protectionSettings.TryDisinfect = false;
                    protectionSettings.TryDelete = true;
                    protectionSettings.TryDeleteContainer = true;
                    break;

                case ThreatDetectionActionType.Block:
                    protectionSettings.ScanAction = (uint)ScanAction.Disinfect;
                    protectionSettings.TryDisinfect = false;
                    protectionSettings.TryDelete = false;
                    protectionSettings.TryDeleteContainer = false;
                    break;

                case ThreatDetectionActionType.Disinfect:
                    protectionSettings.ScanAction = (uint)ScanAction.Disinfect;
                    protectionSettings.TryDisinfect = true;
                    protectionSettings.TryDelete = false;
                    protectionSettings.TryDeleteContainer = false;
                    break;

                case ThreatDetectionActionType.Allow:
                    protectionSettings.ScanAction = (uint)ScanAction.Allow;
                    protectionSettings.TryDisinfect = GetOriginalSettings()?.TryDisinfect ?? protectionSettings.TryDisinfect;
                    protectionSettings.TryDelete = GetOriginalSettings()?.TryDelete ?? protectionSettings.TryDelete;
                    protectionSettings.TryDeleteContainer = GetOriginalSettings()?.TryDeleteContainer ?? protectionSettings.TryDeleteContainer;
                    break;

                default:
                    throw new UnexpectedValueException(threatDetectionActionType, nameof(threatDetectionActionType));
            }
        }

        /// <summary>
        /// Unlike the ProtectionSettings overload, no original values are consulted, and prompt,
        /// automatic and Allow choices change only DetectBehavior, leaving AllowedActions as they
        /// were.
        /// </summary>
        public void SetThreatDetectionActionType(
            MCSettings mailAvSettings,
            ThreatDetectionActionType threatDetectionActionType,
            bool isInteractiveMode)
        {
            Guard.ArgumentIsNotNull(mailAvSettings, nameof(mailAvSettings));

            var protectionSettings = mailAvSettings.ProtectionSettings;
            Guard.IsNotNull(
                protectionSettings, "mailAv.protectionSettings != null",
                nameof(protectionSettings));

            switch (threatDetectionActionType)
            {
                case ThreatDetectionActionType.PromptForActionWhenScanIsComplete:
                    // Codes are written through ScanAction so they match what the getter casts
                    // back.
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.AskUser;
                    break;

                case ThreatDetectionActionType.PromptForAction:
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.Report;
                    break;

                case ThreatDetectionActionType.SelectActionAutomatically:
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.Report;
                    break;

                // Each UpdateFlag result is assigned back to AllowedActions; the flag pair written
                // for each disinfect-family type matches the getter's table, so reading back
                // yields the same type.
                case ThreatDetectionActionType.DisinfectDeleteIfFailes:
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.Disinfect;
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.KL_EASP_AB_DELETE_ALLOWED, true);
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.EASP_AB_DELETE_CONTAINERS_ALLOWED, true);
                    break;

                case ThreatDetectionActionType.Delete:
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.Disinfect;
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.KL_EASP_AB_DELETE_ALLOWED, false);
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.EASP_AB_DELETE_CONTAINERS_ALLOWED, true);
                    break;

                case ThreatDetectionActionType.Block:
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.Disinfect;
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.KL_EASP_AB_DELETE_ALLOWED, false);
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.EASP_AB_DELETE_CONTAINERS_ALLOWED, false);
                    break;

                case ThreatDetectionActionType.Disinfect:
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.Disinfect;
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.KL_EASP_AB_DELETE_ALLOWED, true);
                    protectionSettings.AllowedActions = protectionSettings.AllowedActions.UpdateFlag(ThreatsDisinfectionActionsType.EASP_AB_DELETE_CONTAINERS_ALLOWED, false);
                    break;

                case ThreatDetectionActionType.Allow:
                    protectionSettings.DetectBehavior = (DetectBehaivor)ScanAction.Allow;
                    break;

                default:
                    throw new UnexpectedValueException(threatDetectionActionType, nameof(threatDetectionActionType));
            }
        }

        #endregion IThreatDetectionActionTypeAccessors

        /// <summary>
        /// Returns false without touching the settings when no originals exist or they decode to a
        /// different type; otherwise copies all four fields. E.g. originals Disinfect,
        /// TryDisinfect=true, TryDelete=true, TryDeleteContainer=false decode to
        /// DisinfectDeleteIfFailes, and choosing that type restores TryDeleteContainer=false rather
        /// than the true the switch would write.
        /// </summary>
        private bool TrySetOriginalThreatDetectionAction(
            ThreatDetectionActionType threatDetectionActionType,
            bool isInteractiveMode,
            ProtectionSettings protectionSettings)
        {
            var originalSettings = GetOriginalSettings();
            if (originalSettings == null)
            {
                return false;
            }

            // Decoding the originals throws if their ScanAction code is unhandled, which aborts
            // the whole setter.
            var originalThreatDetectionActionType = GetThreatDetectionActionType(originalSettings, isInteractiveMode);
            if (originalThreatDetectionActionType != threatDetectionActionType)
            {
                return false;
            }

            protectionSettings.ScanAction = originalSettings.ScanAction;
            protectionSettings.TryDisinfect = originalSettings.TryDisinfect;
            protectionSettings.TryDelete = originalSettings.TryDelete;
            protectionSettings.TryDeleteContainer = originalSettings.TryDeleteContainer;
            return true;
        }

        /// <summary>
        /// Null when no settings source was injected.
        /// </summary>
        private ProtectionSettings GetOriginalSettings() => _settings?.GetOriginalSettings();
    }
}
