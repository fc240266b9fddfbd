/*
 * Wraps a native scan task report made of four consecutive 32-bit fields at offsets 88, 92, 96 and
 * 100: SessionId, CriticalUpdates, OptionalUpdates and StartMode. Each getter and setter reads or
 * writes 4 bytes in place, reinterpreting int and uint without checks. Equals compares the base
 * record and then the four values in order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 1101924401U)]
	public class PatchManagementScanTaskStatusReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Typed pointer without GC.KeepAlive; callers must keep this object reachable.
		/// </summary>
		internal unsafe product.subsystem.reporting.PatchManagementScanTaskStatusReport* v()
		{
			return (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
		}
		
		public unsafe uint SessionId
		{
			get
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				// The first field after offset 88. Each following field is 4 bytes further on.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 88));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 88) = unchecked((int)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe uint CriticalUpdates
		{
			get
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				// Offset 92 = 88 + 4. A count stored as -1 natively reads as 4294967295 here.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 92));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 92) = unchecked((int)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe uint OptionalUpdates
		{
			get
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				// Offset 96 = 92 + 4, with the same unchecked conversion both ways.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 96));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 96) = unchecked((int)value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe uint StartMode
		{
			get
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				// Offset 100 = 96 + 4, the last field here. The value is passed through as a raw
				// number, with no mapping applied.
				uint result = unchecked((uint)*(int*)((byte*)ptr + 100));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				product.subsystem.reporting.PatchManagementScanTaskStatusReport* ptr = (product.subsystem.reporting.PatchManagementScanTaskStatusReport*)this.m_holder.GetValue();
				*(int*)((byte*)ptr + 100) = unchecked((int)value);
				GC.KeepAlive(this);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// null or another type returns false before any native read.
			if (obj == null)
			{
				return false;
			}
			PatchManagementScanTaskStatusReport patchManagementScanTaskStatusReport = obj as PatchManagementScanTaskStatusReport;
			if (patchManagementScanTaskStatusReport == null)
			{
				return false;
			}
			bool result;
			// Four plain integer comparisons after base.Equals, stopping at the first difference.
			if (base.Equals(patchManagementScanTaskStatusReport) && this.SessionId == patchManagementScanTaskStatusReport.SessionId && this.CriticalUpdates == patchManagementScanTaskStatusReport.CriticalUpdates && this.OptionalUpdates == patchManagementScanTaskStatusReport.OptionalUpdates && this.StartMode == patchManagementScanTaskStatusReport.StartMode)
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
