/*
 * Holds two combinable rule state bits, 0x1 and 0x2; both set is 3, and 0 has no name.
 */
using System;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    [Flags]
    public enum HipsRuleStates
    {
        RuleEnabledFlag = 0x00000001,
        UserChanged = 0x00000002
    }
}
