using System;

namespace NorveVia.Platform.UI.Shell.ApplicationControl
{
    [Flags]
    public enum HipsRuleFlags
    {
        /// <summary>
        /// Allow is zero, so HasFlag(Allow) is true for every value and cannot be used to detect
        /// it.
        /// </summary>
        Allow = 0x00000000,       //rule can allow application running
        Ask = 0x00000001,
        ByApp = 0x00000002,       //ask user mode or not
        /// <summary>
        /// Deny is 3, the same bits as Ask | ByApp, so a Deny rule also tests true for HasFlag(Ask)
        /// and HasFlag(ByApp).
        /// </summary>
        Deny = 0x00000003,
        Log = 0x00000004,     //log rule optional flag.
        Inherit = 0x00000008,
        /// <summary>
        /// 0x0B is 8 + 2 + 1, that is Inherit | ByApp | Ask.
        /// </summary>
        AllActionsInherit = 0x0B,
        /// <summary>
        /// 0x1111 sets bits at 0x1, 0x10, 0x100 and 0x1000; only the lowest matches a named flag
        /// here.
        /// </summary>
        AllActionsAsk = 0x1111,
        /// <summary>
        /// No action chosen; the next free bit.
        /// </summary>
        None = 0x20,
    }
}
