/*
 * Defines the feature-usage event groups that are passed, together with an EventAction, to
 * IUiStatisticsControl.AddUiStatistic.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public enum EventGroup: System.UInt32
    {
        Alert = 0,
        Balloon = 1,
        Toast = 2,
        MessageBox = 3,
        ProductWindow = 4,
        Protection = 5,
        ScanTask = 6,
        ScanSchedule = 7,
        Click = 8,
        Onboarding = 9,
        WelcomeTour = 10,
        Settings = 11,
        SetupWindow = 12,
        CheckBox = 13,
        Button = 14,
        URL = 15,
        IncompatibleSoftware = 16,
        UpdateTask = 17,
        CustomizedButton = 18,
        AdaptiveOn = 19,
        Statistics = 20,
        SpecialAlert = 21,
        FavoriteLoc = 22,
        WhatsNew = 23,
        Widget = 24,
        CustomDNS = 25,
        LocationCategories = 26,
        AntiTracking = 27,
        AntiBanner = 28,
        DoubleVPN = 29,
        SignInOptions = 30,
        SignUpOptions = 31,
        /// <summary>
        /// The members before this one run from 0 to 31 without gaps, so its value of 32 equals
        /// their count. A member added before it keeps that relation only if this value also rises
        /// by one.
        /// </summary>
        LastItemEnumConverterGuard = 32
    }
}
