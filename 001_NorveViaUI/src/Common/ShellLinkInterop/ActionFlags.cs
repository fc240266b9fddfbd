/*
 * user got into infinite update loop after reboot
 */

using System;

namespace NorveVia.UI.Common.ShellLinkInterop
{
    /// <summary>
    /// Bit flags whose members combine with bitwise OR.
    /// </summary>
    [Flags]
    public enum ActionFlags
    {
        NoUi = 0x01,
        AnyMatch = 0x02,
        Update = 0x04,
        Noupdate = 0x08,
        Nosearch = 0x10,
        Notrack = 0x20,
        Nolinkinfo = 0x40,
        InvokeMsi = 0x80,

        /// <summary>
        /// 0x101 includes the NoUi bit 0x01, so a HasFlag(NoUi) test is also true for this value.
        /// </summary>
        NoUiWithMsgPump = 0x101,
        OfferDeleteWithoutFile = 0x201,

        Knownfolder = 0x400,
        MachineInLocalTarget = 0x800,
        UpdateMachineAndSid = 0x1000
    }
}
