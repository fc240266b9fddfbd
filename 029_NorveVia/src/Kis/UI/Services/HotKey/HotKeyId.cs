/*
 * Flags-based hot key ids; VirtualKeyboard takes bit value 1.
 */
using System;

namespace NorveVia.Kis.UI.Services.HotKey;

[Flags]
public enum HotKeyId
{
    VirtualKeyboard = 1,
}
