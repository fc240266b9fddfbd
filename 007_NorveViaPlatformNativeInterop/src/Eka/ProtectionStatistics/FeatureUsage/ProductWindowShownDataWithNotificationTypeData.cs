/*
 * Exposes a native record that adds one text field, NotificationType, at offset 144 after the
 * ProductWindowShownData layout. The getter builds a string from what Module1.aavj returns, and
 * the setter passes the address and value to Module1.WriteNativeText. Equals adds the text to the
 * base comparison.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 1134647525u)]
	public class ProductWindowShownDataWithNotificationTypeData : ProductWindowShownData, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.ProductWindowShownDataWithNotificationTypeData* v()
		{
			return (protection_statistics.feature_usage.ProductWindowShownDataWithNotificationTypeData*)m_holder.GetValue();
		}

		public unsafe string NotificationType
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 144)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Byte-pointer arithmetic here gives the same address as the getter's nint form:
				// the base address plus 144 bytes.
				global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 144), value);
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
			else if (!(obj is ProductWindowShownDataWithNotificationTypeData productWindowShownDataWithNotificationTypeData))
			{
				result = false;
			}
			else
			{
				result = false;
				// Base fields, including PreviousSessionId, are compared before the notification
				// text is read.
				if (base.Equals(productWindowShownDataWithNotificationTypeData))
				{
					string text = productWindowShownDataWithNotificationTypeData.NotificationType;
					if (NotificationType == text)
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
