/*
 * Wraps a native download status report. Its fields are a session id at 88, a 96-byte nested
 * MpmProductInformation at 92, a read-only URL string at 188, and two 32-bit codes at 220 and 224.
 * Scalars are read and written in place, the nested struct comes back as a wrapper on this
 * report's holder, and its setter copies data in through Primitives.assign. Equals compares the
 * base record, then each field in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 1341004368U)]
	public class PatchManagementDownloadStatusReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Typed pointer without GC.KeepAlive; the caller must keep this object reachable.
		/// </summary>
		internal unsafe product.subsystem.reporting.PatchManagementDownloadStatusReport* v()
		{
			return (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
		}
		
		public unsafe uint SessionId
		{
			get
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				// The 4-byte id at 88 is reinterpreted as unsigned: a stored -1 reads as
				// 4294967295.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 88));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 88) = unchecked((int)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe MpmProductInformation ProductInformation
		{
			get
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				// Starts right after SessionId (88 + 4 = 92). The returned wrapper uses this
				// report's holder and inner address, so it is not a separate copy.
				MpmProductInformation result = new MpmProductInformation(this.m_holder, (byte*)ptr + 92);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* value2 = value.m_holder.GetValue();
				// Primitives.assign copies all three strings of the source into offset 92. value
				// is kept alive because its pointer was read.
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((product.subsystem.reporting.MpmProductInformation*)((byte*)this.m_holder.GetValue() + 92), (product.subsystem.reporting.MpmProductInformation*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe string Url
		{
			get
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				// The Url comes after the 96-byte product information: 92 + 96 = 188. The result
				// is a managed copy.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 188)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		public unsafe uint ErrorType
		{
			get
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				// ErrorType follows the 32-byte Url string: 188 + 32 = 220.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 220));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 220) = unchecked((int)value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe uint ProtocolError
		{
			get
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				// ProtocolError is the next 4-byte field, 220 + 4 = 224. It uses the same
				// unchecked int/uint reinterpretation.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 224));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementDownloadStatusReport* ptr = (product.subsystem.reporting.PatchManagementDownloadStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 224) = unchecked((int)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// null or a non-matching type yields false before native reads.
			if (obj == null)
			{
				return false;
			}
			PatchManagementDownloadStatusReport patchManagementDownloadStatusReport = obj as PatchManagementDownloadStatusReport;
			if (patchManagementDownloadStatusReport == null)
			{
				return false;
			}
			bool result;
			// Each comparison runs only if the previous one held. ProductInformation uses its own
			// Equals, which compares the three strings.
			if (base.Equals(patchManagementDownloadStatusReport) && this.SessionId == patchManagementDownloadStatusReport.SessionId && this.ProductInformation.Equals(patchManagementDownloadStatusReport.ProductInformation) && this.Url == patchManagementDownloadStatusReport.Url && this.ErrorType == patchManagementDownloadStatusReport.ErrorType && this.ProtocolError == patchManagementDownloadStatusReport.ProtocolError)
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
