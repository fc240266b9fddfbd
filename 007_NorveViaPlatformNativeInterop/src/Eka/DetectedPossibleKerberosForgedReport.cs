/*
 * Wraps a detection record on PredefinedRuleReport with no properties of its own. It adds a typed
 * native pointer and an Equals that rejects other classes before using the inherited EventData,
 * ReportType and ReportRecord comparison.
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
					[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1605775683)]
					public partial class DetectedPossibleKerberosForgedReport : PredefinedRuleReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
					{

						/// <summary>
						/// Casts GetNativeValue to this record's native layout; this is a hiding
						/// method, so a base-typed reference gets the base pointer type instead.
						/// </summary>
						internal unsafe product.subsystem.reporting.log_inspector.DetectedPossibleKerberosForgedReport * ToNativePointer()
						{
							return (product.subsystem.reporting.log_inspector.DetectedPossibleKerberosForgedReport*)GetNativeValue();
						}

					#region IEquatable implementation

						[return: MarshalAs(UnmanagedType.U1)]
						public override bool Equals(object obj)
						{
							if (null == obj) return false;

							// Other PredefinedRuleReport subclasses fail this cast even when every
							// shared field matches.
							var objToCompare = obj as DetectedPossibleKerberosForgedReport;
							if(objToCompare == null)
								return false;
							// The result is the inherited comparison once the type matches.
							var result =
								base.Equals(objToCompare) ;
							// Keeps both wrappers alive until the inherited property reads from
							// native memory are complete.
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
