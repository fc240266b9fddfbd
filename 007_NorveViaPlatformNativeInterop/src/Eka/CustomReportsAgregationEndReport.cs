/*
 * Wraps a record that marks the end of a custom-report aggregation, as a ReportRecord subclass.
 * Equality requires matching ReportRecord fields and then equal RuleName, CountReports,
 * AgregationStartTime and LastAgregatedEventTime, each read through its property in that order.
 */
using Ekaf = NorveVia.UI.Framework.Eka;
using Eka = NorveVia.UI.Framework.Eka.EkaInterop;
using ProductsGenerated = NorveVia.Platform.NativeInterop.Eka;
using Strings = NorveVia.UI.Framework.Eka.EkaInterop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Product
	{
		namespace Subsystem
		{
			namespace Reporting
			{
				namespace LogInspector
				{
					#region NativeStructs
					[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1652746032)]
					public partial class CustomReportsAgregationEndReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
					{

						/// <summary>
						/// Casts the untyped native value to this record's layout; the pointer
						/// comes straight from GetNativeValue with no copy.
						/// </summary>
						internal unsafe product.subsystem.reporting.log_inspector.CustomReportsAgregationEndReport * ToNativePointer()
						{
							return (product.subsystem.reporting.log_inspector.CustomReportsAgregationEndReport*)GetNativeValue();
						}

					#region IEquatable implementation

						[return: MarshalAs(UnmanagedType.U1)]
						public override bool Equals(object obj)
						{
							if (null == obj) return false;

							// Anything that is not this class or a subclass of it fails the cast
							// and compares unequal.
							var objToCompare = obj as CustomReportsAgregationEndReport;
							if(objToCompare == null)
								return false;
							// The && chain stops at the first difference, so later properties are
							// not read once an earlier one differs; for example, differing
							// RuleName values skip the count and both time reads.
							var result =
								base.Equals(objToCompare)
								&& RuleName == objToCompare.RuleName
								&& CountReports == objToCompare.CountReports
								&& AgregationStartTime == objToCompare.AgregationStartTime
								&& LastAgregatedEventTime == objToCompare.LastAgregatedEventTime ;
							// Keeps both wrappers reachable until all four property reads have
							// finished with native memory.
							GC.KeepAlive(this);
							GC.KeepAlive(obj);
							GC.KeepAlive(this);
							return result;
						}

					#endregion IEquatable implementation
					}
					#endregion NativeStructs
				}
			}
		}
	}
}
