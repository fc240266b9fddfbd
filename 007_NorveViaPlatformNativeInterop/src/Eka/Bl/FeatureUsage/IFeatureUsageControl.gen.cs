/*
 * Declares the managed contracts for feature-usage statistics: a factory creates per-feature
 * controls, and those controls record events or structured data, report counts and last-appearance
 * periods, and flush. Each interface carries an Id, extends IUnknownInterface and IDisposable, and
 * reports success either as a one-byte bool or as a ResultCode.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using NorveVia.UI.Framework.Eka.NativeServices;

using fu_ns = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;


namespace NorveVia.Platform.NativeInterop.Eka.Bl.FeatureUsage {
#region "Enums"
/// <summary>
/// Values run from 0 to 5 in the order written; Dayly is 0, so a default-initialized variable reads
/// as Dayly, not Never.
/// </summary>
public enum LastStatisticsPeriodAppeared : uint {
	Dayly = 0x00000000,
	Weekly = 0x00000001,
	Monthly = 0x00000002,
	Yearly = 0x00000003,
	Forever = 0x00000004,
	Never = 0x00000005,
}
#endregion


#region "Interfaces"
[Details.Interface( Id = 0xB60E4F8D ) ]
	public interface IFeatureUsageControl : IUnknownInterface, IDisposable {
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool AddEvent( string key, string value );
		ResultCode Flush();
	}

/// <summary>
/// Three creators return a ResultCode and hand the control back through an out parameter, while
/// CreateUiTechnicalStatisticsControl returns its control directly.
/// </summary>
[Details.Interface( Id = 0xA46DBBC9 ) ]
	public interface IFeatureUsageControlFactory : IUnknownInterface, IDisposable {
		ResultCode CreateControl( string featureName, [Out] out IFeatureUsageControl control );
		ResultCode CreateUiStatisticsControl( string featureName, [Out] out IUiStatisticsControl control );
		ResultCode CreateStructuredFeatureUsageControl( string featureName, [Out] out IStructuredFeatureUsageControl control );
		IUiTechnicalStatisticsControl CreateUiTechnicalStatisticsControl();
	}

[Details.Interface( Id = 0x02461A0D ) ]
	public interface IStructuredFeatureUsageControl : IUnknownInterface, IDisposable {
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool AddData( string source, string action, Details.EkaStruct statisticData );
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool Flush();
	}

[Details.Interface( Id = 0x7193FACA ) ]
	public interface IUiStatisticsControl : IUnknownInterface, IDisposable {
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool AddUiStatistic( fu_ns.EventGroup eventGroup, fu_ns.EventAction eventAction, string uiSessionId, Details.EkaStruct statisticData );
	}

[Details.Interface( Id = 0xD74E4126 ) ]
	public interface IUiTechnicalStatisticsControl : IUnknownInterface, IDisposable {
		/// <summary>
		/// Both lookups take their result by ref, so C# requires the caller to assign
		/// lastAppearedType or count before the call; the returned bool reports the outcome.
		/// </summary>
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool GetLastAppeared( string id, ref LastStatisticsPeriodAppeared lastAppearedType );
		[ return: MarshalAs( UnmanagedType.U1 ) ]
		bool GetCount( string id, ref uint count );
	}
#endregion
}
