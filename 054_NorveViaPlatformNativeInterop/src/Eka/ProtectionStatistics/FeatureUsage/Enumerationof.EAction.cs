/*
 * Defines the feature-usage actions that are passed, together with an EventGroup, to
 * IUiStatisticsControl.AddUiStatistic.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public enum EventAction: System.UInt32
    {
        Shown = 0,
        Action = 1,
        SwitchedOn = 2,
        SwitchedOff = 3,
        Started = 4,
        Finished = 5,
        Stopped = 6,
        Set = 7,
        IpmAction = 8,
        Paused = 9,
        Resumed = 10,
        BrowseBack = 11,
        Apply = 12,
        Closed = 13,
        ErrorShown = 14,
        ErrorClosed = 15,
        Clicked = 16,
        TickVpn = 17,
        UntickVpn = 18,
        FeatureClick = 19,
        ShowSlide = 20,
        ManualVpnConnection = 21,
        UnsafeWiFiManualVpnConnection = 22,
        SizeChanged = 23,
        Tick = 24,
        UnTick = 25,
        Aggregation = 26,
        /// <summary>
        /// The members before this one run from 0 to 26 without gaps, so its value of 27 equals
        /// their count.
        /// </summary>
        LastItemEnumConverterGuard = 27
    }
}
