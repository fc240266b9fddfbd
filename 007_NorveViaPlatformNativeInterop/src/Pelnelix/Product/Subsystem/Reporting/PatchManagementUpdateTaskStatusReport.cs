/*
 * Wraps a native update task report with these fields: a session id at 88, a nested
 * MpmProductInformation at 92, a one-byte Critical flag at 188, read-only TargetVersion and
 * DownloadUrl strings at 192 and 224, a 64-bit DownloadSize at 256, and a read-only UserSid string
 * at 264. Scalars are read and written in place, strings are copied out, and the nested struct is
 * a wrapper on the same holder that is copied in through Primitives.assign. Equals compares the
 * base record and then all seven fields in order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 3952184053U)]
	public class PatchManagementUpdateTaskStatusReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Typed pointer with no GC.KeepAlive of its own; the caller keeps this object alive.
		/// </summary>
		internal unsafe product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* v()
		{
			return (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
		}
		
		public unsafe uint SessionId
		{
			get
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				// Unsigned view of the 4 bytes at 88.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 88));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 88) = unchecked((int)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe MpmProductInformation ProductInformation
		{
			get
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				// The product information runs from 92 to 188 (three 32-byte strings). The wrapper
				// uses this report's holder and inner address.
				MpmProductInformation result = new MpmProductInformation(this.m_holder, (byte*)ptr + 92);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* value2 = value.m_holder.GetValue();
				// Copies value's product information over the nested struct at 92. Both objects
				// are kept alive until the copy finishes.
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((product.subsystem.reporting.MpmProductInformation*)((byte*)this.m_holder.GetValue() + 92), (product.subsystem.reporting.MpmProductInformation*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe bool Critical
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				// Critical is the single byte at 188 = 92 + 96. Any nonzero byte reads true, and
				// the setter stores one byte, matching the U1 marshalling width.
				bool result = *((byte*)ptr + 188) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				*(bool*)((byte*)ptr + 188) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe string TargetVersion
		{
			get
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				// After the one-byte flag, the next field starts at 192, not 189. The bytes
				// between them are not read here.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 192)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe string DownloadUrl
		{
			get
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				// DownloadUrl follows TargetVersion: 192 + 32 = 224.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 224)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe ulong DownloadSize
		{
			get
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				// Offset 256 = 224 + 32, and the field is read as 8 bytes. A size above
				// long.MaxValue round-trips because the conversion is unchecked.
				ulong result = unchecked((ulong)*(long*)((byte*)ptr + 256));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				*(long*)((byte*)ptr + 256) = unchecked((long)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe string UserSid
		{
			get
			{
				product.subsystem.reporting.PatchManagementUpdateTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementUpdateTaskStatusReport*)this.m_holder.GetValue();
				// UserSid follows the 8-byte size: 256 + 8 = 264. The getter returns a managed
				// copy.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 264)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// null or another type returns false.
			if (obj == null)
			{
				return false;
			}
			PatchManagementUpdateTaskStatusReport patchManagementUpdateTaskStatusReport = obj as PatchManagementUpdateTaskStatusReport;
			if (patchManagementUpdateTaskStatusReport == null)
			{
				return false;
			}
			bool result;
			// Seven field checks after base.Equals, ending at the first difference. The three
			// strings each require a native read and a managed copy per side, so they run only if
			// the earlier fields match.
			if (base.Equals(patchManagementUpdateTaskStatusReport) && this.SessionId == patchManagementUpdateTaskStatusReport.SessionId && this.ProductInformation.Equals(patchManagementUpdateTaskStatusReport.ProductInformation) && this.Critical == patchManagementUpdateTaskStatusReport.Critical && this.TargetVersion == patchManagementUpdateTaskStatusReport.TargetVersion && this.DownloadUrl == patchManagementUpdateTaskStatusReport.DownloadUrl && this.DownloadSize == patchManagementUpdateTaskStatusReport.DownloadSize && this.UserSid == patchManagementUpdateTaskStatusReport.UserSid)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			// Both objects are kept alive through the last native read made by their getters.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
