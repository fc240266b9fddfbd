/*
 * Holds 26 combinable network setting bits, one per bit from 0x1 up to 0x02000000, with no gaps
 * and no zero member.
 */
using System;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    [Flags]
    public enum NetworkSettings
    {
        Permanent = 0x00000001,
        ConfirmOnConnect = 0x00000002,
        UptoGateway = 0x00000004,
        ARPWatch = 0x00000008,
        WarnOnNewMAC = 0x00000010,
        WarnOnChangeMAC = 0x00000020,
        ConnectedProgram = 0x00000040,
        Disconnectedprogram = 0x00000080,
        DefPrinter = 0x00000100,
        NeedToSetPrinter = 0x00000200,
        WallPaper = 0x00000400,
        /// <summary>
        /// AddAllowAll and AddBlockAll are separate bits, as are AllNetsFirst and AllNetsLast, so
        /// nothing in the type stops both of a pair being set.
        /// </summary>
        AddAllowAll = 0x00000800,
        AddBlockAll = 0x00001000,
        AllNetsFirst = 0x00002000,
        AllNetsLast = 0x00004000,
        Stealth = 0x00008000,
        NeedToAsk = 0x00010000,
        NeedAddToHips = 0x00020000,
        CreatedByUser = 0x00040000,
        AddRoutes = 0x00080000,
        AlwaysConnected = 0x00100000,
        NotifyWhenConnected = 0x00200000,
        NeedToNotify = 0x00400000,
        NewMacNotify = 0x00800000,
        ChangeMacNotify = 0x01000000,
        /// <summary>
        /// The next free bit is 0x04000000; e.g. Stealth with NeedToAsk gives 0x18000.
        /// </summary>
        ArpPoisonProt = 0x02000000
    }
}
