/*
 * Wraps a native installation status report. It holds a session id at 88, a nested
 * MpmProductInformation at 92, a read-only package name at 188, and an error code at 220. The
 * layout up to offset 220 matches the download report, with the package name where that report
 * keeps its URL. The nested struct is returned as a wrapper on the same holder and copied in
 * through Primitives.assign. Equals checks the base record and then each field in order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 2567720258U)]
	public class PatchManagementInstallationStatusReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Returns the typed pointer with no GC.KeepAlive; callers must keep this object alive
		/// while using it.
		/// </summary>
		internal unsafe product.subsystem.reporting.PatchManagementInstallationStatusReport* v()
		{
			return (product.subsystem.reporting.PatchManagementInstallationStatusReport*)this.m_holder.GetValue();
		}
		
		public unsafe uint SessionId
		{
			get
			{
				product.subsystem.reporting.PatchManagementInstallationStatusReport* ptr = (product.subsystem.reporting.PatchManagementInstallationStatusReport*)this.m_holder.GetValue();
				// Unsigned view of the 4 bytes at 88, read and written unchecked.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 88));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementInstallationStatusReport* ptr = (product.subsystem.reporting.PatchManagementInstallationStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 88) = unchecked((int)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe MpmProductInformation ProductInformation
		{
			get
			{
				product.subsystem.reporting.PatchManagementInstallationStatusReport* ptr = (product.subsystem.reporting.PatchManagementInstallationStatusReport*)this.m_holder.GetValue();
				// The product information starts at 92 and spans 96 bytes of three strings. The
				// wrapper shares this report's holder.
				MpmProductInformation result = new MpmProductInformation(this.m_holder, (byte*)ptr + 92);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* value2 = value.m_holder.GetValue();
				// Overwrites the nested struct at 92 with a copy of value's struct, and keeps both
				// objects alive until the copy is done.
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((product.subsystem.reporting.MpmProductInformation*)((byte*)this.m_holder.GetValue() + 92), (product.subsystem.reporting.MpmProductInformation*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe string PackageName
		{
			get
			{
				product.subsystem.reporting.PatchManagementInstallationStatusReport* ptr = (product.subsystem.reporting.PatchManagementInstallationStatusReport*)this.m_holder.GetValue();
				// Offset 188 = 92 + 96, the first byte after the product information.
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
				product.subsystem.reporting.PatchManagementInstallationStatusReport* ptr = (product.subsystem.reporting.PatchManagementInstallationStatusReport*)this.m_holder.GetValue();
				// ErrorType sits 32 bytes after the package name: 188 + 32 = 220.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 220));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementInstallationStatusReport* ptr = (product.subsystem.reporting.PatchManagementInstallationStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 220) = unchecked((int)value);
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
			PatchManagementInstallationStatusReport patchManagementInstallationStatusReport = obj as PatchManagementInstallationStatusReport;
			if (patchManagementInstallationStatusReport == null)
			{
				return false;
			}
			bool result;
			// Fields are compared in order and the checks stop at the first difference. Strings
			// compare by content.
			if (base.Equals(patchManagementInstallationStatusReport) && this.SessionId == patchManagementInstallationStatusReport.SessionId && this.ProductInformation.Equals(patchManagementInstallationStatusReport.ProductInformation) && this.PackageName == patchManagementInstallationStatusReport.PackageName && this.ErrorType == patchManagementInstallationStatusReport.ErrorType)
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
