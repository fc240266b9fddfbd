/*
 * Declares the interop contract for reporting events on in-product messages: shown, interacted
 * with, custom button shown and clicked, and a batch of content marked as read. It also declares
 * the enum that names where licence-related content appeared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm
{
    /// <summary>
    /// Each event method returns a bool that is marshalled as one byte. Only the show and interact
    /// events take a LicenseNotificationType, and IpmContentReadEvent passes a whole list of
    /// content ids in one call.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3767534215u)]
    public interface IIpmStatistics: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IpmContentShowEvent(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.LicenseNotificationType contentType, System.String contentId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IpmContentInteractEvent(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm.LicenseNotificationType contentType, System.String contentId, System.String buttonId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IpmCustomButtonShowEvent(System.String contentId, System.String buttonId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IpmCustomButtonClickEvent(System.String contentId, System.String buttonId);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool IpmContentReadEvent(IList<string> contentIds);
    }
    /// <summary>
    /// Numbering starts at 1, so default(LicenseNotificationType), which is 0, names no member.
    /// </summary>
    public enum LicenseNotificationType: System.UInt32
    {
        Balloon = 1,
        LicenseManager = 2,
        ProblemList = 3,
        ApplicationMainPage = 4,
        HtmlLicenseManager = 5,
        MessageBox = 6,
    }
}
