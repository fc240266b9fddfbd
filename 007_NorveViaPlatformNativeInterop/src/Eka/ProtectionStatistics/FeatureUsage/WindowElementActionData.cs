/*
 * Exposes a native record extending UiStatisticsIpmData with one text field,
 * WindowBusinessIdentifier, at offset 112. PromoCustomizableRecommendationsData uses the same
 * offset for its field of that name. The getter builds a string from what Module1.aavj returns,
 * and the setter calls Module1.WriteNativeText. Equals adds that text to the base comparison.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 1685929450u)]
	public class WindowElementActionData : UiStatisticsIpmData, IUnknownStruct
	{
		public WindowElementActionData() { }

		/// <summary>
		/// Forwards owner and pointer to the base with the same Id as the NativeStructInfo
		/// attribute.
		/// </summary>
		internal unsafe WindowElementActionData(IStructHolder owner, void* pointer) : base(owner, pointer, 1685929450u)
		{
		}

		internal unsafe protection_statistics.feature_usage.WindowElementActionData* v()
		{
			return (protection_statistics.feature_usage.WindowElementActionData*)m_holder.GetValue();
		}

		public unsafe string WindowBusinessIdentifier
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 112)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 112), value);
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
			else if (!(obj is WindowElementActionData windowElementActionData))
			{
				result = false;
			}
			else
			{
				result = false;
				// A record of another type with the same field at the same offset still compares
				// false, because the type test fails first.
				if (base.Equals(windowElementActionData))
				{
					string text = windowElementActionData.WindowBusinessIdentifier;
					if (WindowBusinessIdentifier == text)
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
