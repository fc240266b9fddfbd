/*
 * Presents one native report record as a managed object. Every property casts the pointer returned
 * by m_holder.GetValue() to the native struct and reads or writes a field at a fixed byte offset,
 * so each offset must match the native layout exactly. Strings are read-only copies made through
 * quick_string. Numbers and the bool are read and written in place. Application and User come back
 * as wrappers built on the same holder, and their setters copy data in through Primitives.assign.
 * Each accessor ends with GC.KeepAlive so the wrapper stays reachable while its raw pointer is in
 * use, and Equals compares the base record and then each field in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 1789499684U)]
	public class AntiBannerUrlDetectReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Gives a typed pointer to the whole native struct, the same cast each accessor below
		/// repeats inline. It calls no GC.KeepAlive, so a caller must keep this object reachable
		/// for as long as it uses the pointer.
		/// </summary>
		internal unsafe product.subsystem.reporting.AntiBannerUrlDetectReport* v()
		{
			return (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
		}
		
		public unsafe string RequestUrl
		{
			get
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				// String fields take 32 bytes each: RequestUrl is at 88, WebPageUrl at 88 + 32 =
				// 120, and Blocked at 120 + 32 = 152. new string builds a managed string, so the
				// result does not depend on native memory after this getter returns.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 88)));
				// Keeps this wrapper, and with it m_holder, from being collected before
				// quick_string has finished reading through ptr.
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe string WebPageUrl
		{
			get
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 120)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe bool Blocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				// Any nonzero byte at 152 reads as true. The setter writes a one-byte C# bool,
				// which matches the U1 marshalling width declared on both accessors.
				bool result = *((byte*)ptr + 152) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				*(bool*)((byte*)ptr + 152) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe Application Application
		{
			get
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				// The wrapper is not a copy of bytes: it receives this report's holder and the
				// address 160 bytes into the struct. Application ends where User begins, so it
				// spans 272 - 160 = 112 bytes.
				Application result = new Application(this.m_holder, (byte*)ptr + 160);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The source pointer is taken first, then Primitives.assign copies the source
				// Application over the one at offset 160. Both objects are kept alive afterwards
				// because both raw pointers were used.
				void* value2 = value.m_holder.GetValue();
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((product.subsystem.reporting.Application*)((byte*)this.m_holder.GetValue() + 160), (product.subsystem.reporting.Application*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe User User
		{
			get
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				// User spans 36 bytes: a leading part at offset 0 and an int at offset 32. That
				// puts VerdictReason at 272 + 36 = 308.
				User result = new User(this.m_holder, (byte*)ptr + 272);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// The copy takes two steps. Primitives.assign copies the leading ed-typed part,
				// then the 4-byte int at offset 32 is copied with a plain store. A change to
				// User's layout must update both steps.
				product.subsystem.reporting.User* ptr = (product.subsystem.reporting.User*)((byte*)this.m_holder.GetValue() + 272);
				void* value2 = value.m_holder.GetValue();
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((pelnelix.types.ed*)ptr, (pelnelix.types.ed*)value2);
				*(int*)((long)ptr + 32L) = *(int*)((long)value2 + 32L);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe uint VerdictReason
		{
			get
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				// unchecked reinterprets the same 32 bits, so a stored -1 reads as 4294967295, and
				// setting 4294967295 stores -1.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 308));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 308) = unchecked((int)value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe ulong IntervalGroup
		{
			get
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				// Sits right after VerdictReason (308 + 4 = 312) and is read as 8 bytes. The value
				// is reinterpreted from long to ulong with no range check.
				ulong result = unchecked((ulong)*(long*)((byte*)ptr + 312));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.AntiBannerUrlDetectReport* ptr = (product.subsystem.reporting.AntiBannerUrlDetectReport*)this.m_holder.GetValue();
				*(long*)((byte*)ptr + 312) = unchecked((long)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// Returns false for null, and for any object that is not this type or a subclass,
			// before any native memory is read.
			if (obj == null)
			{
				return false;
			}
			AntiBannerUrlDetectReport antiBannerUrlDetectReport = obj as AntiBannerUrlDetectReport;
			if (antiBannerUrlDetectReport == null)
			{
				return false;
			}
			bool result;
			// && stops at the first mismatch, so later getters, including the string copies, run
			// only while earlier fields match. Strings compare by content; Application and User
			// compare through their own Equals.
			if (base.Equals(antiBannerUrlDetectReport) && this.RequestUrl == antiBannerUrlDetectReport.RequestUrl && this.WebPageUrl == antiBannerUrlDetectReport.WebPageUrl && this.Blocked == antiBannerUrlDetectReport.Blocked && this.Application.Equals(antiBannerUrlDetectReport.Application) && this.User.Equals(antiBannerUrlDetectReport.User) && this.VerdictReason == antiBannerUrlDetectReport.VerdictReason && this.IntervalGroup == antiBannerUrlDetectReport.IntervalGroup)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			// obj is also kept alive, because its properties read its native memory during the
			// comparison.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
