/*
 * Reasons for a web-site control decision, counting up from eReasonUndefined (0) to ePersonalInfo
 * (6).
 */
namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

public enum WebSiteControlReportEventReason
{
    eReasonUndefined = 0,
    eReasonWhiteList, 
    eReasonBlackList, 
    eReasonUncontrolled,
    eReasonCategoryDeny,
    eReasonCategoryAllow,
    ePersonalInfo
}
