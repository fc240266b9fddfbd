/*
 * Exposes a native record extending UiStatisticsDataWithId with one read-only text field, Target,
 * at offset 96. Each getter call builds a new managed string from what Module1.aavj returns.
 * Equals compares the base part and then Target.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 2477000536u)]
	public class SearchResultActionData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.SearchResultActionData* v()
		{
			return (protection_statistics.feature_usage.SearchResultActionData*)m_holder.GetValue();
		}

		public unsafe string Target
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 96)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (!(obj is SearchResultActionData searchResultActionData))
			{
				result = false;
			}
			else
			{
				result = false;
				// Target is read only when the base fields already match, which saves the two
				// string builds on an early mismatch.
				if (base.Equals(searchResultActionData))
				{
					string text = searchResultActionData.Target;
					if (Target == text)
					{
						result = true;
					}
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
