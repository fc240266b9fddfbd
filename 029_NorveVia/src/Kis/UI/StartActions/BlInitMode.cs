/*
 * Each mode uses its own bit, so modes combine; for example, Init | Upgrade equals 65.
 */
using System;

namespace NorveVia.Kis.UI.StartActions
{
    [Flags]
    public enum BlInitMode
    {
        Init = 1,
        Upgrade = 64,
        RebootOnly = 256,
        OsUpgrage = 512
    } 
}
