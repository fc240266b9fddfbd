/*
 * Holds ten combinable network state bits from 0x1 to 0x200; Visible with Connected is 0x11, and
 * 0x400 is the next free bit.
 */
using System;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    [Flags]
    public enum NetworkStates
    {
        Visible = ((int)0x00000001),
        Deleted = ((int)0x00000002),
        Gateway = ((int)0x00000004),
        Configured = ((int)0x00000008),
        Connected = ((int)0x00000010),
        ConnectedUndefined = ((int)0x00000020),
        Touch = ((int)0x00000040),
        Changed = ((int)0x00000080),
        Temporary = ((int)0x00000100),
        Disabled = ((int)0x00000200)
    }
}
