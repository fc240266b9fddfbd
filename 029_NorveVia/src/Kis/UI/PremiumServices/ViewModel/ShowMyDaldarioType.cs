/*
 * Flags for what to show: Connect and OpenSite combine bitwise, and No (zero) means neither.
 */
using System;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel;

[Flags]
public enum ShowMyDaldarioType
{
    No = 0x0,
    Connect = 0x1, 
    OpenSite = 0x2,
}
