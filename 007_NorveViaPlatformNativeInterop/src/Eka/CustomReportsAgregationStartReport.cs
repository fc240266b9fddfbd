/*
 * Wraps a record that marks the start of a custom-report aggregation, as a ReportRecord subclass.
 * Equals checks the type, runs the ReportRecord comparison and then compares RuleName.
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
					[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1421412424)]
					public partial class CustomReportsAgregationStartReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
					{

						/// <summary>
						/// Reinterprets GetNativeValue as this record's native layout; no check is
						/// made that the memory actually holds that layout.
						/// </summary>
						internal unsafe product.subsystem.reporting.log_inspector.CustomReportsAgregationStartReport * ToNativePointer()
						{
							return (product.subsystem.reporting.log_inspector.CustomReportsAgregationStartReport*)GetNativeValue();
						}

					#region IEquatable implementation

						[return: MarshalAs(UnmanagedType.U1)]
						public override bool Equals(object obj)
						{
							if (null == obj) return false;

							// Other report types, including the matching end-of-aggregation
							// record, fail this cast.
							var objToCompare = obj as CustomReportsAgregationStartReport;
							if(objToCompare == null)
								return false;
							// RuleName is compared only if the base fields are already equal.
							var result =
								base.Equals(objToCompare)
								&& RuleName == objToCompare.RuleName ;
							// Prevents either object from being collected while the RuleName reads
							// use native memory.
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
