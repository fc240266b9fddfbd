/*
 * Defines the outcome codes for sending a report. Zero is Unknown and success is Successful = 6,
 * so a test for success must compare with that member, not with 0.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    public enum SendingReportError: System.UInt32
    {
        Unknown = 0,
        Canceled = 1,
        CantGetSystemInformation = 2,
        CantCreateZipArchive = 3,
        CantSendInformationToFTP = 4,
        CantSendInformationToFTPPathNotFound = 5,
        Successful = 6,
        ArchiveSizeLimitExceeded = 7,
        CantResolveProxy = 8,
        ProxyWrongCrendentials = 9,
        OtherNetworkError = 10,
        InsufficientDiskSpace = 11,
    }
}
