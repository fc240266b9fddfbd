/*
 * Exposes a native record with three read-only text fields laid out after UiStatisticsDataWithId,
 * at offsets 96, 128 and 160, 32 bytes apart. Each getter builds a fresh managed string from what
 * Module1.aavj returns for its field address. There are no setters, so managed code can only read
 * these values. Equals compares the base part, then the three strings in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 2040518983u)]
	public class EditScheduleWindowNextData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.EditScheduleWindowNextData* v()
		{
			return (protection_statistics.feature_usage.EditScheduleWindowNextData*)m_holder.GetValue();
		}

		public unsafe string ScheduleType
		{
			get
			{
				// Offset 96 is where the first own field starts in every
				// UiStatisticsDataWithId-derived record in this document.
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 96)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string RunAtStartup
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 128)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe string RunOnConnecting
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 160)));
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
			else if (!(obj is EditScheduleWindowNextData editScheduleWindowNextData))
			{
				result = false;
			}
			else
			{
				result = false;
				// Each property read builds a new string, so one Equals call can create up to six
				// strings. A mismatch stops the chain early.
				if (base.Equals(editScheduleWindowNextData))
				{
					string text = editScheduleWindowNextData.ScheduleType;
					if (ScheduleType == text)
					{
						text = editScheduleWindowNextData.RunAtStartup;
						if (RunAtStartup == text)
						{
							text = editScheduleWindowNextData.RunOnConnecting;
							if (RunOnConnecting == text)
							{
								result = true;
							}
						}
					}
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
