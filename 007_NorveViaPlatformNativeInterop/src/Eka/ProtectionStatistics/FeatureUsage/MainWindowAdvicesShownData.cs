/*
 * Exposes a native record that extends ProductWindowShownData with a 32-bit AdviceCount, read and
 * written in place at offset 144. That offset lies directly after the base type's 32-byte text
 * field at 112. Equals chains the base comparison, which covers PreviousSessionId, with the count.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 1933853518u)]
	public class MainWindowAdvicesShownData : ProductWindowShownData, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.MainWindowAdvicesShownData* v()
		{
			return (protection_statistics.feature_usage.MainWindowAdvicesShownData*)m_holder.GetValue();
		}

		public unsafe int AdviceCount
		{
			get
			{
				// Reads and writes go straight to native memory with no range check, so any int,
				// including a negative one, is stored as given.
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

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (!(obj is MainWindowAdvicesShownData mainWindowAdvicesShownData))
			{
				result = false;
			}
			else
			{
				if (base.Equals(mainWindowAdvicesShownData) && AdviceCount == mainWindowAdvicesShownData.AdviceCount)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
