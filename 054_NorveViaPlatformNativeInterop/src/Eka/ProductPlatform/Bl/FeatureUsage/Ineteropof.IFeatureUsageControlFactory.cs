/*
 * Declares the interop contracts for feature-usage statistics: a factory that hands out
 * per-feature controls and one technical-statistics control, the methods of those controls, and
 * the period enum that the technical control reports. Callers first obtain a control from
 * IFeatureUsageControlFactory and then call that control. Every interface here extends both
 * IUnknownInterface and IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
    /// <summary>
    /// Three of the four factory methods take a featureName, return a ResultCode and deliver the
    /// control through an out parameter. CreateUiTechnicalStatisticsControl takes no name and
    /// returns its control directly, with no separate status.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2816364478u)]
    public interface IFeatureUsageControlFactory: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        ResultCode CreateControl(System.String featureName, out IFeatureUsageControl control);
        ResultCode CreateUiStatisticsControl(System.String featureName, out NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiStatisticsControl control);
        ResultCode CreateStructuredFeatureUsageControl(System.String featureName, out NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IStructuredFeatureUsageControl control);
        NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.IUiTechnicalStatisticsControl CreateUiTechnicalStatisticsControl();
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1900061268u)]
    public interface IStructuredFeatureUsageControl: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool AddData(System.String source, System.String action, NorveVia.Platform.NativeInterop.Details.EkaStruct statisticData);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Flush();
    }
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1787267019u)]
    public interface IUiStatisticsControl: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool AddUiStatistic(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup eventGroup, NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction eventAction, System.String uiSessionId, NorveVia.Platform.NativeInterop.Details.EkaStruct statisticData);
    }
    /// <summary>
    /// Both queries return their answer through a ref argument and use the bool result as a
    /// separate status. C# requires a ref variable to be assigned before the call.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 232823713u)]
    public interface IUiTechnicalStatisticsControl: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetLastAppeared(System.String id, ref NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage.LastStatisticsPeriodAppeared lastAppearedType);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool GetCount(System.String id, ref System.UInt32 count);
    }
    /// <summary>
    /// Values run from 0 to 5, so a zero-initialised variable reads as Dayly, not Never.
    /// </summary>
    public enum LastStatisticsPeriodAppeared: System.UInt32
    {
        Dayly = 0,
        Weekly = 1,
        Monthly = 2,
        Yearly = 3,
        Forever = 4,
        Never = 5,
    }
}
