/*
 * Wraps a native report record with a nested Application at offset 88 and a read-only UserProfile
 * string at offset 204. The Application getter hands back a wrapper on the same holder, and the
 * setter copies data in through Primitives.assign. Equals compares the base record, Application,
 * ProblemType and UserProfile, in that order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 4201204592U)]
	public partial class BrowserSslProblemReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Typed pointer with no GC.KeepAlive of its own; the caller must keep this object alive
		/// while using it.
		/// </summary>
		internal unsafe product.subsystem.reporting.BrowserSslProblemReport* v()
		{
			return (product.subsystem.reporting.BrowserSslProblemReport*)this.m_holder.GetValue();
		}
		
		public unsafe Application Application
		{
			get
			{
				product.subsystem.reporting.BrowserSslProblemReport* ptr = (product.subsystem.reporting.BrowserSslProblemReport*)this.m_holder.GetValue();
				// The wrapper receives this report's holder and the address 88 bytes in, so it
				// refers to this record's memory, not a separate copy.
				Application result = new Application(this.m_holder, (byte*)ptr + 88);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				void* value2 = value.m_holder.GetValue();
				// Copies the whole source Application over the one at offset 88. Both this object
				// and value stay reachable until the copy is done.
				global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.assign((product.subsystem.reporting.Application*)((byte*)this.m_holder.GetValue() + 88), (product.subsystem.reporting.Application*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}
		
		public unsafe string UserProfile
		{
			get
			{
				product.subsystem.reporting.BrowserSslProblemReport* ptr = (product.subsystem.reporting.BrowserSslProblemReport*)this.m_holder.GetValue();
				// Read-only: the string at 204 is copied out as a managed string.
				string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 204)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// null or a different type gives false before any native read.
			if (obj == null)
			{
				return false;
			}
			BrowserSslProblemReport browserSslProblemReport = obj as BrowserSslProblemReport;
			if (browserSslProblemReport == null)
			{
				return false;
			}
			bool result;
			// ProblemType is compared between Application and UserProfile. && ends the checks at
			// the first difference.
			if (base.Equals(browserSslProblemReport) && this.Application.Equals(browserSslProblemReport.Application) && this.ProblemType == browserSslProblemReport.ProblemType && this.UserProfile == browserSslProblemReport.UserProfile)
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
