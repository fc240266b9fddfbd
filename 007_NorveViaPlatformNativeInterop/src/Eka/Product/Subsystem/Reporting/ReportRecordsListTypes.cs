/*
 * Wraps several native report records that extend ReportRecord, or SystemAuditBaseReport in the
 * case of KesInstallFailedReport. Each record adds its own fields after the base part: the first
 * own field sits at offset 88 behind ReportRecord and at 248 behind SystemAuditBaseReport.
 * Properties read or write those fields in place, and embedded records such as Vulnerability and
 * RemoteDetectInfo come back built over addresses under the same holder. Each Equals checks the
 * type, then the base Equals, then the record's own fields in order, stopping at the first
 * difference.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Product.Reports;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 2108080380)]
	public class VulnScanDetectReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed pointer to the whole record, base part included, for code that works on the native
		/// struct directly.
		/// </summary>
		internal unsafe product.subsystem.reporting.VulnScanDetectReport* v()
		{
			return (product.subsystem.reporting.VulnScanDetectReport*)m_holder.GetValue();
		}
		public unsafe Vulnerability Detect
		{
			get
			{
				product.subsystem.reporting.VulnScanDetectReport* ptr = (product.subsystem.reporting.VulnScanDetectReport*)m_holder.GetValue();
				// The Vulnerability is built on the address 88 bytes in, under this record's
				// holder, not as a separate record.
				Vulnerability result = new Vulnerability(m_holder, (byte*)ptr + 88uL);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// A null value throws NullReferenceException before anything is written; otherwise
				// both addresses go to AssignVulnerability, with this record's slot first.
				void* value2 = value.m_holder.GetValue();
				NativeModule.AssignVulnerability((product.subsystem.reporting.Vulnerability*)((byte*)m_holder.GetValue() + 88), (product.subsystem.reporting.Vulnerability*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			VulnScanDetectReport vulnScanDetectReport = obj as VulnScanDetectReport;
			if (vulnScanDetectReport == null)
			{
				return false;
			}
			bool result = false;
			// The base fields are checked first; Detect is compared through Vulnerability's own
			// Equals only when they match.
			if (base.Equals((object)vulnScanDetectReport))
			{
				Vulnerability obj2 = Detect;
				Vulnerability val = vulnScanDetectReport.Detect;
				if (((object)obj2).Equals((object)val))
				{
					result = true;
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
	[NativeStructInfo(Id = 2358105609)]
	public class VulnScanCompletedReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.VulnScanCompletedReport* v()
		{
			return (product.subsystem.reporting.VulnScanCompletedReport*)m_holder.GetValue();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			VulnScanCompletedReport vulnScanCompletedReport = obj as VulnScanCompletedReport;
			if (vulnScanCompletedReport == null)
			{
				return false;
			}
			// This record has no fields of its own, so two such reports are equal exactly when the
			// base ReportRecord Equals says so.
			bool result = base.Equals((object)vulnScanCompletedReport);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
	[NativeStructInfo(Id = 1894857092)]
	public partial class DownloadScanReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.DownloadScanReport* v()
		{
			return (product.subsystem.reporting.DownloadScanReport*)m_holder.GetValue();
		}
		public unsafe string FileName
		{
			get
			{
				// The three file strings sit 32 bytes apart at 88, 120 and 152; each read copies
				// the native characters into a new string.
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 88)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string FilePath
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 120)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string Signature
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 152)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe ulong SizeBytes
		{
			get
			{
				// A 64-bit size at 184, right after the three strings, read and written in place
				// with no conversion.
				ulong result = *(ulong*)((byte*)m_holder.GetValue() + 184);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(ulong*)((byte*)m_holder.GetValue() + 184) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			DownloadScanReport downloadScanReport = obj as DownloadScanReport;
			if (downloadScanReport == null)
			{
				return false;
			}
			bool result;
			// Strings are compared with ordinal ==, so names that differ only in case count as
			// different.
			if (base.Equals((object)downloadScanReport) && FileName == downloadScanReport.FileName && FilePath == downloadScanReport.FilePath && Signature == downloadScanReport.Signature && SizeBytes == downloadScanReport.SizeBytes)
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
	[NativeStructInfo(Id = 1208570918)]
	public class SwReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SwReport* v()
		{
			return (product.subsystem.reporting.SwReport*)m_holder.GetValue();
		}
		public unsafe RemoteDetectInfo RemoteInfo
		{
			get
			{
				product.subsystem.reporting.SwReport* ptr = (product.subsystem.reporting.SwReport*)m_holder.GetValue();
				// RemoteDetectInfo begins at 88 and ThreatType follows at 168; the info is built
				// on that address under the same holder.
				RemoteDetectInfo result = new RemoteDetectInfo(m_holder, (byte*)ptr + 88uL);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* value2 = value.m_holder.GetValue();
				NativeModule.AssignRemoteDetectInfo((product.subsystem.reporting.RemoteDetectInfo*)((byte*)m_holder.GetValue() + 88), (product.subsystem.reporting.RemoteDetectInfo*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		public unsafe DetectType ThreatType
		{
			get
			{
				// The int is cast to DetectType without a range check, so a number with no named
				// member comes back as that raw value.
				DetectType result = (DetectType)(*(int*)((byte*)m_holder.GetValue() + 168));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 168) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		public unsafe string ThreatName
		{
			get
			{
				// Five strings sit 32 bytes apart at 172, 204, 236, 268 and 300, and each one is
				// copied out fresh on every read.
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 172)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string ThreatPath
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 204)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string ObjectName
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 236)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string ObjectPath
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 268)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		public unsafe string VerdictName
		{
			get
			{
				string result = new string(NativeModule.GetChars((eka.types.WideString*)((byte*)m_holder.GetValue() + 300)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SwReport swReport = obj as SwReport;
			if (swReport == null)
			{
				return false;
			}
			bool result;
			// RemoteInfo is compared through RemoteDetectInfo's Equals right after the base check,
			// before the scalar and string checks.
			if (base.Equals((object)swReport) && ((object)RemoteInfo).Equals((object)swReport.RemoteInfo) && ThreatType == swReport.ThreatType && ThreatName == swReport.ThreatName && ThreatPath == swReport.ThreatPath && ObjectName == swReport.ObjectName && ObjectPath == swReport.ObjectPath && VerdictName == swReport.VerdictName)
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
	[NativeStructInfo(Id = 511977805)]
	public class EmailReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.EmailReport* v()
		{
			return (product.subsystem.reporting.EmailReport*)m_holder.GetValue();
		}
		public unsafe int ErrorCode
		{
			get
			{
				// A signed code at 88; negative values come back as they are.
				int result = *(int*)((byte*)m_holder.GetValue() + 88);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 88) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			EmailReport emailReport = obj as EmailReport;
			if (emailReport == null)
			{
				return false;
			}
			bool result = default(bool);
			// Equal when the base parts match and the error codes are identical.
			if (base.Equals((object)emailReport) && ErrorCode == emailReport.ErrorCode)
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
	[NativeStructInfo(Id = 898514557)]
	public class KesInstallFailedReport : SystemAuditBaseReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.KesInstallFailedReport* v()
		{
			return (product.subsystem.reporting.KesInstallFailedReport*)m_holder.GetValue();
		}
		public unsafe int Result
		{
			get
			{
				// This field sits at 248, past the SystemAuditBaseReport part, rather than at 88
				// like the ReportRecord-based reports here.
				int result = *(int*)((byte*)m_holder.GetValue() + 248);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 248) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			KesInstallFailedReport kesInstallFailedReport = obj as KesInstallFailedReport;
			if (kesInstallFailedReport == null)
			{
				return false;
			}
			bool result = default(bool);
			// The base audit fields are checked first, then Result.
			if (base.Equals((object)kesInstallFailedReport) && this.Result == kesInstallFailedReport.Result)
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
	[NativeStructInfo(Id = 3499050935)]
	public class KartImportFailedReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.KartImportFailedReport* v()
		{
			return (product.subsystem.reporting.KartImportFailedReport*)m_holder.GetValue();
		}
		public unsafe int Result
		{
			get
			{
				// Same offset 88 and signed int as EmailReport.ErrorCode, but here the value is
				// named Result.
				int result = *(int*)((byte*)m_holder.GetValue() + 88);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 88) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			KartImportFailedReport kartImportFailedReport = obj as KartImportFailedReport;
			if (kartImportFailedReport == null)
			{
				return false;
			}
			bool result = default(bool);
			// Equal when the base ReportRecord check passes and the Result values match.
			if (base.Equals((object)kartImportFailedReport) && this.Result == kartImportFailedReport.Result)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			// Both reports stay reachable until every native read above is done, including the
			// reads made inside base.Equals.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
