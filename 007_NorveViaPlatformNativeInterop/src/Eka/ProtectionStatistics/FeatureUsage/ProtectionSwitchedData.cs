/*
 * Extends UiStatisticsData with struct id 4186534571 and a From text field that is read and
 * written in place in native memory. Equality first defers to UiStatisticsData.Equals and then
 * compares From.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfoAttribute(Id=4186534571)]
	public partial class ProtectionSwitchedData : UiStatisticsData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Shares its name with the base accessor but returns this record's own native layout type,
		/// for code holding a ProtectionSwitchedData.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.ProtectionSwitchedData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.ProtectionSwitchedData*)GetNativeValue();
		}
		
		public unsafe string From
		{
			get
			{
				// A fresh managed string is copied from the native text on every read.
				string result = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue(), value);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ProtectionSwitchedData protectionSwitchedData = obj as ProtectionSwitchedData;
			if (protectionSwitchedData == null)
			{
				return false;
			}
			bool result = false;
			// UiStatisticsData.Equals returns true for any non-null UiStatisticsData, so for a
			// ProtectionSwitchedData argument this check passes and From alone decides. "On"
			// against "on" is unequal, since == is ordinal.
			if (base.Equals(protectionSwitchedData))
			{
				string from = protectionSwitchedData.From;
				if (From == from)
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
