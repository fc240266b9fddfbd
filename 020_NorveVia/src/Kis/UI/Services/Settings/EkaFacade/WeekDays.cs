/*
 * Each weekday owns one bit, so days combine with bitwise OR; for example Monday | Friday = 1 + 16
 * = 17.
 */
using System;

namespace NorveVia.Kis.UI.Services.Settings.EkaFacade
{
    [Flags]
    public enum WeekDays
    {
        Monday = 1,
        Tuesday = 1 << 1, // 2
        Wednesday = 1 << 2, // 4
        Thursday = 1 << 3, // 8
        Friday = 1 << 4, // 16
        Saturday = 1 << 5, // 32
        Sunday = 1 << 6, // 64
    }
}
