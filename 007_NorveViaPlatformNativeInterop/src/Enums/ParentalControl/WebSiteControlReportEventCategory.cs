/*
 * Web-site category bits that can be combined with | in one report event; zero means no category.
 * Bit n lines up with WebsiteCategory value n+1.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

[Flags]
public enum WebSiteControlReportEventCategory
{
    eCategoryUnknown    = 0,
    eCategoryPorno      = 1<<0,
    eCategorySoftware   = 1<<1,
    eCategoryDrugs      = 1<<2,
    eCategoryViolence   = 1<<3,
    eCategoryUncens     = 1<<4,
    eCategoryWeapons    = 1<<5,
    eCategoryGambling   = 1<<6,
    eCategoryChat       = 1<<7,
    eCategoryWebMail    = 1<<8,
    eCategoryShops      = 1<<9,
    /// <summary>
    /// Bit 11 is skipped: Proxy jumps to 1&lt;&lt;12, and no member matches WebsiteCategory
    /// JobSites (12).
    /// </summary>
    eCategorySocialNets = 1<<10,
    eCategoryProxy      = 1<<12,
    eCreditCards        = 1<<13,
    eCasualGames        = 1<<14
}
