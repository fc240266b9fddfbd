using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    /// <summary>
    /// Maps a rule's settings state to the status the rule lists show, and back.
    /// </summary>
    public static class RuleStatusExtensions
    {
        public static RuleStatus ToRuleStatus(this RuleState state)
        {
            switch (state)
            {
                case RuleState.Disabled: return RuleStatus.Off;
                case RuleState.Enabled: return RuleStatus.On;
                case RuleState.Test: return RuleStatus.Test;
                default: throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        public static RuleState ToRuleState(this RuleStatus status)
        {
            switch (status)
            {
                case RuleStatus.Off: return RuleState.Disabled;
                case RuleStatus.On: return RuleState.Enabled;
                case RuleStatus.Test: return RuleState.Test;
                default: throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }
    }
}
