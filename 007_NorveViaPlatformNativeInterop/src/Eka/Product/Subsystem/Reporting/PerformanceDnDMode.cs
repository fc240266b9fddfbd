/*
 * Report wrapper that adds no fields to PerformanceBaseReport; v() returns the held memory cast to
 * its own native type, and equality is inherited.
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
	[NativeStructInfo(Id = 2699783029u)]
	public partial class PerformanceDnDMode : PerformanceBaseReport, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.PerformanceDnDMode* v()
		{
			return (product.subsystem.reporting.PerformanceDnDMode*)m_holder.GetValue();
		}



		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			// Only another PerformanceDnDMode passes; base.Equals then walks up through
			// PerformanceBaseReport to ReportRecord.
			var _s = obj as PerformanceDnDMode;
			if (null == _s)
				return false;
			bool _result;
			if (base.Equals(_s)
			)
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
