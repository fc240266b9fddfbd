/*
 * Wraps a small native report record that exposes a read-only page URL string and a 64-bit
 * IntervalGroup, both at fixed offsets from the holder's pointer. Equals matches the base record,
 * then the URL, then the group value.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 371321906U)]
	public class AntibannerReportGroupEvent : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Typed pointer with no GC.KeepAlive; the caller must keep this object reachable while
		/// using it.
		/// </summary>
		internal unsafe product.subsystem.reporting.AntibannerReportGroupEvent* v()
		{
			return (product.subsystem.reporting.AntibannerReportGroupEvent*)this.m_holder.GetValue();
		}
		
		public unsafe string WebPageUrl
		{
			get
			{
				product.subsystem.reporting.AntibannerReportGroupEvent* ptr = (product.subsystem.reporting.AntibannerReportGroupEvent*)this.m_holder.GetValue();
				// The string at offset 88 is copied into a managed string, so it remains valid
				// after native memory changes.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 88)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe ulong IntervalGroup
		{
			get
			{
				product.subsystem.reporting.AntibannerReportGroupEvent* ptr = (product.subsystem.reporting.AntibannerReportGroupEvent*)this.m_holder.GetValue();
				// IntervalGroup follows the 32-byte string: 88 + 32 = 120. Values above
				// long.MaxValue round-trip through unchecked reinterpretation of the same 8 bytes.
				ulong result = unchecked((ulong)*(long*)((byte*)ptr + 120));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.AntibannerReportGroupEvent* ptr = (product.subsystem.reporting.AntibannerReportGroupEvent*)this.m_holder.GetValue();
				*(long*)((byte*)ptr + 120) = unchecked((long)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// Returns false for null and for other types.
			if (obj == null)
			{
				return false;
			}
			AntibannerReportGroupEvent antibannerReportGroupEvent = obj as AntibannerReportGroupEvent;
			if (antibannerReportGroupEvent == null)
			{
				return false;
			}
			bool result;
			// Stops at the first mismatch, and the URL string is compared by content.
			if (base.Equals(antibannerReportGroupEvent) && this.WebPageUrl == antibannerReportGroupEvent.WebPageUrl && this.IntervalGroup == antibannerReportGroupEvent.IntervalGroup)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
