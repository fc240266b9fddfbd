/*
 * Adds three fields to SystemAuditBaseReport, read from native memory starting at offset 248: two
 * read-only strings, Region and Domain, and a writable flag, IsCategorySettings. Equals requires
 * the base report to match before comparing these.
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
	[NativeStructInfo(Id = 1812419506u)]
	public class SystemAuditAdaptiveScenarioProhibitedLocationReport : SystemAuditBaseReport, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SystemAuditAdaptiveScenarioProhibitedLocationReport* v()
		{
			return (product.subsystem.reporting.SystemAuditAdaptiveScenarioProhibitedLocationReport*)m_holder.GetValue();
		}


		public unsafe string Region
		{
			get
			{
				// Region and Domain are 32 bytes apart, at 248 and 280, and the flag follows at
				// 312; each string get builds a fresh string through yxs.
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 248)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe string Domain
		{
			get
			{
				var _result = new String(yxs((ed*)((IntPtr)m_holder.GetValue() + 280)
				));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe bool IsCategorySettings
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true; the setter writes a one-byte Boolean, 1 or 0.
				var _result = (*(Byte*)((IntPtr)m_holder.GetValue() + 312) != (Byte)0);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(Boolean*)((IntPtr)m_holder.GetValue() + 312) = (value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			var _s = obj as SystemAuditAdaptiveScenarioProhibitedLocationReport;
			if (null == _s)
				return false;
			bool _result;
			// Strings compare ordinally, so Domain values that differ only in letter case are
			// unequal.
			if (base.Equals(_s)
			&& this.Region == (string)_s.Region
			&& this.Domain == (string)_s.Domain
			&& this.IsCategorySettings == _s.IsCategorySettings)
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
