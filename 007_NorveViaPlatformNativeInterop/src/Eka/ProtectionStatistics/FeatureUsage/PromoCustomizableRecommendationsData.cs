/*
 * Exposes a native record extending UiStatisticsIpmData with one text field,
 * WindowBusinessIdentifier, at offset 112. The getter builds a new managed string from what
 * Module1.aavj returns. The setter passes the field address and value to Module1.WriteNativeText.
 * Equals adds that text to the base comparison.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 2774337192u)]
	public class PromoCustomizableRecommendationsData : UiStatisticsIpmData, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.PromoCustomizableRecommendationsData* v()
		{
			return (protection_statistics.feature_usage.PromoCustomizableRecommendationsData*)m_holder.GetValue();
		}

		public unsafe string WindowBusinessIdentifier
		{
			get
			{
				// Offset 112 is the first byte past the UiStatisticsIpmData layout, the same place
				// every IPM-based record in this document puts its first own field.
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
			else if (!(obj is PromoCustomizableRecommendationsData promoCustomizableRecommendationsData))
			{
				result = false;
			}
			else
			{
				result = false;
				if (base.Equals(promoCustomizableRecommendationsData))
				{
					string text = promoCustomizableRecommendationsData.WindowBusinessIdentifier;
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
