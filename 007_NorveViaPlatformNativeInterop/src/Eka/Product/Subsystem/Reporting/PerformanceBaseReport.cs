/*
 * Subclass of ReportRecord that adds no fields of its own; it exposes a typed native pointer
 * through v() and bases equality entirely on ReportRecord.Equals.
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
	[NativeStructInfo(Id = 1459540158u)]
	public partial class PerformanceBaseReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.PerformanceBaseReport* v()
		{
			return (product.subsystem.reporting.PerformanceBaseReport*)m_holder.GetValue();
		}



		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			// The as-cast also accepts subclasses such as PerformanceDnDMode, which are then
			// compared on the inherited fields only.
			var _s = obj as PerformanceBaseReport;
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
