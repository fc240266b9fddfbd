/*
 * Exposes a native record that extends UiStatisticsIpmData with one text field, TargetLink, at
 * offset 112. The getter builds a string from what Module1.aavj returns, and the setter hands the
 * field address and new value to Module1.WriteNativeText. Equals adds that string to the base
 * comparison.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 728157595u)]
	public class HtmlContentActionData : UiStatisticsIpmData, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.HtmlContentActionData* v()
		{
			return (protection_statistics.feature_usage.HtmlContentActionData*)m_holder.GetValue();
		}

		public unsafe string TargetLink
		{
			get
			{
				// Builds a new managed string on each call.
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 112)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 112), value);
				GC.KeepAlive(this);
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
			else if (!(obj is HtmlContentActionData htmlContentActionData))
			{
				result = false;
			}
			else
			{
				result = false;
				// String == compares by value, so two wrappers over different native records are
				// equal when their texts match.
				if (base.Equals(htmlContentActionData))
				{
					string text = htmlContentActionData.TargetLink;
					if (TargetLink == text)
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
