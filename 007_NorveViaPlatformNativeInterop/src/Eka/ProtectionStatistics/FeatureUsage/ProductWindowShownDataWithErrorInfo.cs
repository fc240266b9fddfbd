/*
 * Exposes a native record that adds an error code and an error name to ProductWindowShownData.
 * ErrorCode is a 32-bit integer read and written in place at offset 144. ErrorName is read-only
 * text starting right after it at 148. Equals runs the base comparison, then the code, then the
 * name.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 2234665670u)]
	public class ProductWindowShownDataWithErrorInfo : ProductWindowShownData, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.ProductWindowShownDataWithErrorInfo* v()
		{
			return (protection_statistics.feature_usage.ProductWindowShownDataWithErrorInfo*)m_holder.GetValue();
		}

		public unsafe int ErrorCode
		{
			get
			{
				int num = *(int*)((nint)m_holder.GetValue() + 144);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return num;
			}
			set
			{
				*(int*)((nint)m_holder.GetValue() + 144) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe string ErrorName
		{
			get
			{
				// 144 plus the 4 bytes of ErrorCode gives 148, so the text field follows the
				// integer with no gap.
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 148)));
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
			else if (!(obj is ProductWindowShownDataWithErrorInfo productWindowShownDataWithErrorInfo))
			{
				result = false;
			}
			else
			{
				result = false;
				// The int comparison comes before the string read, so records with different
				// ErrorCode values never have their names read.
				if (base.Equals(productWindowShownDataWithErrorInfo) && ErrorCode == productWindowShownDataWithErrorInfo.ErrorCode)
				{
					string text = productWindowShownDataWithErrorInfo.ErrorName;
					if (ErrorName == text)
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
