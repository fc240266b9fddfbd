/*
 * Holds combinable adapter bits 0x1, 0x2, 0x4 and 0x20, so AskWhenNewZones with StealthForNewZones
 * is 0x21.
 */
using System;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    [Flags]
    public enum NetworkAdapterSettings
    {
        AskWhenNewZones = 0x00000001,
        AskOnlyWhenSecureZones = 0x00000002,
        TemporaryNewZones = 0x00000004,
        StealthForNewZones = 0x00000020,
    }
}
