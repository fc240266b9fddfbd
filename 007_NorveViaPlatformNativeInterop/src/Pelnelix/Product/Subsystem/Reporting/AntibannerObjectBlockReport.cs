/*
 * Wraps a native report record whose fields are read at fixed offsets from the holder's pointer.
 * It holds a read-only page URL string, a nested Application and User, and a 64-bit IntervalGroup.
 * Nested structs come back as wrappers on the same holder and are written through
 * Primitives.assign. Equals checks the base record first and then each field in order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 3012032431U)]
	public class AntibannerObjectBlockReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Returns the typed struct pointer with no GC.KeepAlive, so a caller must keep this object
		/// alive while using it.
		/// </summary>
		internal unsafe product.subsystem.reporting.AntibannerObjectBlockReport* v()
		{
			return (product.subsystem.reporting.AntibannerObjectBlockReport*)this.m_holder.GetValue();
		}
		
		public unsafe string WebPageUrl
		{
			get
			{
				product.subsystem.reporting.AntibannerObjectBlockReport* ptr = (product.subsystem.reporting.AntibannerObjectBlockReport*)this.m_holder.GetValue();
				// The page URL is the first field after offset 88. The result is a managed string,
				// so it remains valid once this getter returns.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 88)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe Application Application
		{
			get
			{
				product.subsystem.reporting.AntibannerObjectBlockReport* ptr = (product.subsystem.reporting.AntibannerObjectBlockReport*)this.m_holder.GetValue();
				// Application starts at 120, right after the 32-byte string (88 + 32), and runs
				// 112 bytes to 232. The wrapper shares this report's holder instead of copying
				// bytes.
				Application result = new Application(this.m_holder, (byte*)ptr + 120);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* value2 = value.m_holder.GetValue();
				// Primitives.assign copies the whole source Application into offset 120. value is
				// kept alive because its raw pointer was read.
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((product.subsystem.reporting.Application*)((byte*)this.m_holder.GetValue() + 120), (product.subsystem.reporting.Application*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe User User
		{
			get
			{
				product.subsystem.reporting.AntibannerObjectBlockReport* ptr = (product.subsystem.reporting.AntibannerObjectBlockReport*)this.m_holder.GetValue();
				// User starts at 120 + 112 = 232.
				User result = new User(this.m_holder, (byte*)ptr + 232);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Primitives.assign copies the leading part of User, and the int at offset 32 is
				// copied separately. Both steps are needed for a full copy.
				product.subsystem.reporting.User* ptr = (product.subsystem.reporting.User*)((byte*)this.m_holder.GetValue() + 232);
				void* value2 = value.m_holder.GetValue();
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((pelnelix.types.ed*)ptr, (pelnelix.types.ed*)value2);
				*(int*)((long)ptr + 32L) = *(int*)((long)value2 + 32L);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe ulong IntervalGroup
		{
			get
			{
				product.subsystem.reporting.AntibannerObjectBlockReport* ptr = (product.subsystem.reporting.AntibannerObjectBlockReport*)this.m_holder.GetValue();
				// User ends at 232 + 36 = 268, so this 8-byte field begins at the next 8-byte
				// boundary, 272. Bits are reinterpreted from long without a range check.
				ulong result = unchecked((ulong)*(long*)((byte*)ptr + 272));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.AntibannerObjectBlockReport* ptr = (product.subsystem.reporting.AntibannerObjectBlockReport*)this.m_holder.GetValue();
				*(long*)((byte*)ptr + 272) = unchecked((long)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// null, or a different type, gives false without touching native memory.
			if (obj == null)
			{
				return false;
			}
			AntibannerObjectBlockReport antibannerObjectBlockReport = obj as AntibannerObjectBlockReport;
			if (antibannerObjectBlockReport == null)
			{
				return false;
			}
			bool result;
			// Short-circuits on the first unequal field. Nested structs compare through their own
			// Equals.
			if (base.Equals(antibannerObjectBlockReport) && this.WebPageUrl == antibannerObjectBlockReport.WebPageUrl && this.Application.Equals(antibannerObjectBlockReport.Application) && this.User.Equals(antibannerObjectBlockReport.User) && this.IntervalGroup == antibannerObjectBlockReport.IntervalGroup)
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
