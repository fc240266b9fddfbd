/*
 * Declares the native A/B-test interfaces. IABTest answers whether a given uint id takes part in a
 * test and hands back an IABTestControl through an out parameter. That control reads settings as
 * an EkaStruct, records statistics either by typed event group and action or by plain strings, and
 * has Finish. RequestIpmAbTests takes a callback object whose OnRequestIpmAbTestState receives a
 * RequestIpmAbTestsState. IABTestEvents carries a one-byte content-changed notice.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    [Interface(Id = 1542489247)]
    public interface IABTest : NativeServices.IUnknownInterface, IDisposable
    {
        ResultCode IsParticipant(uint serId, out IABTestControl control);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsReady();
        ResultCode RequestIpmAbTests(IRequestIpmAbTestsCallback callback);
    }

    [Interface(Id = 3942620466)]
    public interface IABTestControl : NativeServices.IUnknownInterface, IDisposable
    {
        /// <summary>
        /// GetSettings takes its own uint id, separate from the one given to IsParticipant.
        /// </summary>
        ResultCode GetSettings(uint serId, out EkaStruct settings);
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddStatistics(ProtectionStatistics.FeatureUsage.EventGroup eventGroup, ProtectionStatistics.FeatureUsage.EventAction eventAction, EkaStruct payload);
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddStatisticsWithStrings(string source, string action, EkaStruct payload);
        ResultCode Finish();
    }

    [Interface(Id = 3185699195)]
    public interface IABTestEvents : NativeServices.IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnContentChanged();
    }

    [Interface(Id = 1008293531)]
    public interface IRequestIpmAbTestsCallback : NativeServices.IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnRequestIpmAbTestState(RequestIpmAbTestsState state);
    }

    /// <summary>
    /// Values follow position (SettingsReady 0, SettingsUpdated 1, SettingsNotAvailable 2) and are
    /// stored as uint.
    /// </summary>
    public enum RequestIpmAbTestsState : uint
    {
        SettingsReady,
        SettingsUpdated,
        SettingsNotAvailable
    }
}
