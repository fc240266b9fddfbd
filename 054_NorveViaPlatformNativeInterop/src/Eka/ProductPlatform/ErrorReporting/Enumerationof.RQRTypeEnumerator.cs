/*
 * Defines the report kinds, numbered from 0, that IReportingFilesCollectionObserver receives with
 * a collected file list.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    public enum ErrorReportType: System.UInt32
    {
        ProductDumpForDumpServer = 0,
        DataForSupport = 1,
        BetaFeedback = 2,
    }
}
