using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{

    /// <summary>
    /// General interface for work with events from report system
    /// </summary>
    [Details.Interface(Id = 0x7E170D1Cu)]
    public interface IActivityReport : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                       System.IDisposable
    {
        /// <summary>
        /// Get the most important report events by day
        /// </summary>
        /// <param name="historyDays">requested history size</param>
        /// <returns>collection of the report events according to report classes</returns>
        IList<DailyActivityReport> GetDailyActivity(uint historyDays);

        /// <summary>
        /// Get statistic events collection
        /// </summary>
        /// <param name="eventsCount">requested amount of events</param>
        /// <returns>collection of events</returns>
        IList<AggregatedActivityEvent> GetLastActivity(uint eventsCount);

        /// <summary>
        /// Get the most important report events by day (returns result asynchronous). Uses callback. 
        /// </summary>
        /// <param name="historyDays">requested history size</param>
        /// <param name="callback">callback for notification when result will be ready</param>
        /// <returns>operation result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDailyActivityAsync(uint historyDays, IDailyActivityCallback callback);

        /// <summary>
        ///  Get statistic events collection (returns result asynchronous). Uses callback. 
        /// </summary>
        /// <param name="eventsCount">requested amount of events</param>
        /// <param name="callback">callback for notification when result will be ready</param>
        /// <returns>operation result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLastActivityAsync(uint eventsCount, ILastActivityCallback callback);
    }

    /// <summary>
    /// Returned Events flags
    /// </summary>
    public enum EventDataFlags : uint
    {
        /// <summary>
        /// Undefined. Let module to decide itself.
        /// </summary>
        None = 0,

        /// <summary>
        /// Is cryptojacking activated.
        /// </summary>
        IsCryptoJacking = 1,

        /// <summary>
        /// Subscription renewed
        /// </summary>
        LicenseRenewed = 2,

        /// <summary>
        /// Subscription resumed
        /// </summary>
        LicenseResumed = 3,

        /// <summary>
        /// Subscription cancelled
        /// </summary>
        LicenseCancelled = 4,

        /// <summary>
        /// Subscription's auto-renewal turned OFF i.e. feature has been disabled by user
        /// </summary>
        AutorenewalTurnedOff = 5,

        /// <summary>
        /// Subscription cancelled (Trial Opt-Out flow).
        /// Never sed. It's only supported in activity report parsing to support something if master/child platform will return it.
        /// </summary>
        TOOLicenseCancelled = 6,

        /// <summary>
        /// Subscription's auto-renewal turned OFF i.e. feature has been disabled by user (Trial Opt -Out flow).
        /// Never sed. It's only supported in activity report parsing to support something if master/child platform will return it.
        /// </summary>
        TOOAutorenewalTurnedOff = 7,

        /// <summary>
        /// Despite the enum's name, values are sequential codes rather than bits. For example, 3
        /// (LicenseResumed) is its own code and not LicenseRenewed combined with IsCryptoJacking.
        /// These values must not be combined with |.
        /// </summary>
        ScanUnknown = 8,
        /// <summary>
        /// ScanIdle lies inside the contiguous scan range 8 through 18, and its value must not
        /// move.
        /// </summary>
        ScanIdle = 9,

        /// <summary>
        /// Full scan
        /// </summary>
        ScanFull = 10,

        /// <summary>
        /// Custom scan
        /// </summary>
        ScanCustom = 11,

        /// <summary>
        /// Quick scan
        /// </summary>
        ScanQscan = 12,

        /// <summary>
        /// Startup scan
        /// </summary>
        ScanStartup = 13,

        /// <summary>
        /// Context scan
        /// </summary>
        ScanContext = 14,

        /// <summary>
        /// Removable drives scan
        /// </summary>
        ScanRemovableDrives = 15,

        /// <summary>
        /// Memory scan
        /// </summary>
        ScanMemory = 16,

        /// <summary>
        /// Active disgest scan
        /// </summary>
        ScanActiveDisinfect = 17,

        /// <summary>
        /// Vulnerabilities
        /// </summary>
        ScanVulnerabilities = 18,

        /// <summary>
        /// Multiple devices limit value changed in subscription
        /// </summary>
        DeviceLimitsChanged = 19,

        /// <summary>
        /// Subscription autorenewal turned ON i.e. feature has been enabled by user.
        /// </summary>
        AutorenewalTurnedOn = 20,
    }

    /// <summary>
    /// Callback for asynchronous operation with daily activity
    /// </summary>
    [Details.Interface(Id = 0x4BC48FCAu)]
    public interface IDailyActivityCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                              System.IDisposable
    {
        /// <summary>
        /// Callback function for activity collection notification
        /// </summary>
        /// <param name="report">activity collection</param>
        /// <returns>operation result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCollected(IList<DailyActivityReport> report);
    }

    /// <summary>
    /// Callback for asynchronous operation with last activity
    /// </summary>
    [Details.Interface(Id = 0x83C9998Eu)]
    public interface ILastActivityCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                             System.IDisposable
    {
        /// <summary>
        /// Callback function for events collection notification
        /// </summary>
        /// <param name="events">event collection</param>
        /// <returns>operation result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnCollected(IList<AggregatedActivityEvent> events);
    }

    /// <summary>
    /// This stub uses the same fixed 24-byte size and 8-byte alignment as the other event stubs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ActivityReportEventsStub
    {
        private long alignmentMember;
        // The GCHandle of the managed events object; offset 8 (after the native vtable) is inferred.
        internal long _Object;
    }

    /// <summary>
    /// Events interface for GUI notification about current modifications
    /// </summary>
    [Details.Interface(Id = 0x4B0E7E51u)]
    public interface IActivityReportEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface,
                                             System.IDisposable
    {
        /// <summary>
        /// Notify callback on report changed
        /// </summary>
        /// <returns>operation result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnChanged();
    }
}
