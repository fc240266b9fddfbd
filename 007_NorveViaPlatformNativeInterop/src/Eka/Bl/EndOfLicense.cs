/*
 * Explicit uint values for the end-of-licence page feature kinds and page types.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Contract.Bl;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public enum EndOfLicensePageFeatureType : uint
{
DetectedThreats = 0,
DetectedMalwareUrls = 1,
DetectedPhishingUrls = 2,
HddMonitor = 3,
CheckedFiles = 4,
CheckedUrls = 5,
CompromisedAccountsChecked = 6,
CompromisedAccountsLeaks = 7,
SafeMoney = 8,
}

/// <summary>
/// Only 3 and 127 are defined here, and any other number has no name.
/// </summary>
public enum EndOfLicensePageType : uint
{
Type3 = 3,
Custom = 127,
}
}
