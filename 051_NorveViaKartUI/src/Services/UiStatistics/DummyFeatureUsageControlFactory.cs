/*
 * Supplies feature-usage and UI statistics controls that accept every call and record nothing. The
 * factory hands out a new nested control for each request, whatever the feature name, and each
 * control reports success while discarding its input.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Eka;
using System;

namespace NorveVia.Kart.UI.Services.UiStatistics
{
	public sealed class DummyFeatureUsageControlFactory : IFeatureUsageControlFactory
	{
		public void Dispose()
		{
		}

		/// <summary>
		/// Every type in this file throws NotSupportedException from QueryInterface, so callers
		/// cannot reach further interfaces through them.
		/// </summary>
		public T QueryInterface<T>()
		{
			throw new NotSupportedException();
		}

		#region IFeatureUsageControlFactory

		/// <summary>
		/// Always returns sOk with a fresh control; featureName is not checked, so a null or empty
		/// name succeeds too.
		/// </summary>
		public ResultCode CreateControl( string featureName, out IFeatureUsageControl control )
		{
			control = new DummyFeatureUsageControl();
			return ResultCode.sOk;
		}

		public ResultCode CreateUiStatisticsControl( string featureName, out IUiStatisticsControl control )
		{
			control = new DummyUiStatisticsControl();
			return ResultCode.sOk;
		}

		public ResultCode CreateStructuredFeatureUsageControl( string featureName, out IStructuredFeatureUsageControl control )
		{
			control = new DummyStructuredFeatureUsageControl();
			return ResultCode.sOk;
		}

		/// <summary>
		/// Unlike the other factory methods, this one returns the control directly instead of
		/// through an out parameter with a result code.
		/// </summary>
		public IUiTechnicalStatisticsControl CreateUiTechnicalStatisticsControl() => new DummyUiTechnicalStatisticsControl();

		#endregion

		#region IFeatureUsageControl

		private sealed class DummyFeatureUsageControl : IFeatureUsageControl
		{
			public void Dispose()
			{
			}

			public T QueryInterface<T>()
			{
				throw new NotSupportedException();
			}

			/// <summary>
			/// Nothing is buffered, so flushing has nothing to do and reports sOk.
			/// </summary>
			public ResultCode Flush()
			{
				return ResultCode.sOk;
			}

			/// <summary>
			/// Returns true without storing the pair.
			/// </summary>
			public bool AddEvent( string key, string value )
			{
				return true;
			}
		}

		#endregion

		#region IUiStatisticsControl

		private sealed class DummyUiStatisticsControl : IUiStatisticsControl
		{
			public void Dispose()
			{
			}

			public T QueryInterface<T>()
			{
				throw new NotSupportedException();
			}

			public bool AddUiStatistic( EventGroup eventGroup,
										EventAction eventAction,
										string uiSessionId,
										EkaStruct statisticData )
			{
				return true;
			}
		}

		#endregion

		#region IStructuredFeatureUsageControl

		private sealed class DummyStructuredFeatureUsageControl : IStructuredFeatureUsageControl
		{
			public void Dispose()
			{
			}

			public T QueryInterface<T>()
			{
				throw new NotSupportedException();
			}

			public bool Flush()
			{
				return true;
			}

			public bool AddData( string source, string action, EkaStruct statisticData )
			{
				return true;
			}
		}

		#endregion

		#region IUiTechnicalStatisticsControl

		private sealed class DummyUiTechnicalStatisticsControl : IUiTechnicalStatisticsControl
		{
			public void Dispose()
			{
			}

			public T QueryInterface<T>()
			{
				throw new NotSupportedException();
			}

			/// <summary>
			/// The ref argument is left as the caller passed it, yet true is returned; GetCount
			/// below behaves the same way.
			/// </summary>
			public bool GetLastAppeared( string id, ref LastStatisticsPeriodAppeared lastAppearedType )
			{
				return true;
			}

			public bool GetCount( string id, ref uint count )
			{
				return true;
			}
		}

		#endregion
	}
}
