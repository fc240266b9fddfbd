/*
 * Gets and sets the threat detection action type on a TProtectionSettings object, contravariant
 * through in; both methods take isInteractiveMode, which defaults to false.
 */
using NorveVia.Kis.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.Common
{
    public interface IThreatDetectionActionTypeAccessors<in TProtectionSettings>
    {
        ThreatDetectionActionType GetThreatDetectionActionType(TProtectionSettings protectionSettings, bool isInteractiveMode = false);
        void SetThreatDetectionActionType(TProtectionSettings protectionSettings, ThreatDetectionActionType threatDetectionActionType, bool isInteractiveMode = false);
    }
}
