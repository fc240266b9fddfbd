/*
 * Base wrapper for UI statistics records with struct id 1807414343 that exposes no members of its
 * own. Derived records such as ProtectionSwitchedData and UiStatisticsDataWithScenario call its
 * Equals first, and it accepts any UiStatisticsData.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfoAttribute(Id=1807414343)]
	public partial class UiStatisticsData : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Returns the native address typed as the base statistics layout.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.UiStatisticsData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.UiStatisticsData*)GetNativeValue();
		}
		internal UiStatisticsData(IStructHolder holder)
			: base(holder, 1807414343u)
		{
		}
		
		internal unsafe UiStatisticsData(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1807414343u)
		{
		}
		
		/// <summary>
		/// Protected constructors take the caller's id so that derived types can bind with their
		/// own struct ids.
		/// </summary>
		protected unsafe UiStatisticsData(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected UiStatisticsData(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only the type is checked: any UiStatisticsData, including a derived instance, is
			// equal here.
			if (!(obj is UiStatisticsData))
			{
				return false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return true;
		}
	}
}
