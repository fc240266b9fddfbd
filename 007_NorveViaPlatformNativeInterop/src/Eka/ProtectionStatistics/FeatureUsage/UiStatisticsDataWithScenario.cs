/*
 * Extends UiStatisticsData with struct id 277782627 and a read-only Scenario text. Two records are
 * equal when both are of this type and their Scenario strings match, because the base check adds
 * no condition beyond the type.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfoAttribute(Id=277782627)]
	public partial class UiStatisticsDataWithScenario : UiStatisticsData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Shares its name with the base accessor but returns this record's own native layout type.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.UiStatisticsDataWithScenario* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.UiStatisticsDataWithScenario*)GetNativeValue();
		}
		
		public unsafe string Scenario
		{
			get
			{
				// A new managed string is built from the native text on each read, and the
				// property has no setter.
				string result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			UiStatisticsDataWithScenario uiStatisticsDataWithScenario = obj as UiStatisticsDataWithScenario;
			if (uiStatisticsDataWithScenario == null)
			{
				return false;
			}
			bool result = false;
			// The base call accepts any UiStatisticsData, so Scenario alone decides. "A" against
			// "a" is unequal, since == compares ordinally.
			if (base.Equals(uiStatisticsDataWithScenario))
			{
				string scenario = uiStatisticsDataWithScenario.Scenario;
				if (Scenario == scenario)
				{
					result = true;
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
