/*
 * Exposes a native record extending UiStatisticsDataWithId with one text field,
 * SelectedStorageType, at offset 96. It is read through what Module1.aavj returns and written
 * through Module1.WriteNativeText. Equals compares the base part and then that text.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 2072075393u)]
	public class SelectStorageWindowNextData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.SelectStorageWindowNextData* v()
		{
			return (protection_statistics.feature_usage.SelectStorageWindowNextData*)m_holder.GetValue();
		}

		public unsafe string SelectedStorageType
		{
			get
			{
				// The getter returns a new managed string, so changing that string does not touch
				// native memory; only the setter writes back.
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 96)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 96), value);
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
			else if (!(obj is SelectStorageWindowNextData selectStorageWindowNextData))
			{
				result = false;
			}
			else
			{
				result = false;
				// Subclass instances pass the type test, and only the base fields and
				// SelectedStorageType are compared.
				if (base.Equals(selectStorageWindowNextData))
				{
					string text = selectStorageWindowNextData.SelectedStorageType;
					if (SelectedStorageType == text)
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
