/*
 * Adds an EventType field to SystemAuditBaseReport, stored as a 32-bit value at offset 248 of the
 * native report and surfaced as a LicenseParametersChangedEvent.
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
	[NativeStructInfo(Id = 2155393515u)]
	public class SystemAuditLicenseParametersChangedReport : SystemAuditBaseReport, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SystemAuditLicenseParametersChangedReport* v()
		{
			return (product.subsystem.reporting.SystemAuditLicenseParametersChangedReport*)m_holder.GetValue();
		}


		public unsafe LicenseParametersChangedEvent EventType
		{
			get
			{
				// The Int32 is turned into UInt32 and then into the enum with no range check, so a
				// number without a named member comes back as that raw value.
				var _result = (LicenseParametersChangedEvent)(UInt32)(*(Int32*)((IntPtr)m_holder.GetValue() + 248)
				);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return _result;
			}
			set
			{
				*(Int32*)((IntPtr)m_holder.GetValue() + 248) = (Int32)(UInt32)(value);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			var _s = obj as SystemAuditLicenseParametersChangedReport;
			if (null == _s)
				return false;
			bool _result;
			// EventType values are compared numerically after the base fields match.
			if (base.Equals(_s)
			&& this.EventType == _s.EventType)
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
