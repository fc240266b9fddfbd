/*
 * Extends ReportRecord with a SessionId read and written as a 32-bit value at byte offset 92 of
 * the native report; equality requires the base fields, TaskState and SessionId to match.
 */
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using static NorveVia.Platform.NativeInterop.EkaNativeFunctions;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 3264046807u)]
	public partial class PrivacyCleanerScheduledFixReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.PrivacyCleanerScheduledFixReport* v()
		{
			return (product.subsystem.reporting.PrivacyCleanerScheduledFixReport*)m_holder.GetValue();
		}


		public unsafe UInt32 SessionId
		{
			get
			{
				// Unchecked reinterpretation of the stored Int32, so a native -1 surfaces as
				// 4294967295.
				var _result = (UInt32)(*(Int32*)((IntPtr)m_holder.GetValue() + 92)
				);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				*(Int32*)((IntPtr)m_holder.GetValue() + 92) = (Int32)(value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			var _s = obj as PrivacyCleanerScheduledFixReport;
			if (null == _s)
				return false;
			bool _result;
			// The checks run in this order and short-circuit, so TaskState and SessionId are read
			// only once base.Equals succeeds.
			if (base.Equals(_s)
			&& this.TaskState == _s.TaskState
			&& this.SessionId == _s.SessionId)
			{
				_result = true;
			}
			else
			{
				_result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _result;
		}

	}
}
