/*
 * Wraps a custom-rule detection record directly on ReportRecord, not on PredefinedRuleReport.
 * Equality needs matching ReportRecord fields and then equal RuleName and EventData, with
 * EventData compared by == rather than through the predefined-rule base.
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
					[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3824963719)]
					public partial class DetectedCustomReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
					{

						/// <summary>
						/// Casts the untyped native value to this record's layout without copying
						/// or validating it.
						/// </summary>
						internal unsafe product.subsystem.reporting.log_inspector.DetectedCustomReport * ToNativePointer()
						{
							return (product.subsystem.reporting.log_inspector.DetectedCustomReport*)GetNativeValue();
						}

					#region IEquatable implementation

						[return: MarshalAs(UnmanagedType.U1)]
						public override bool Equals(object obj)
						{
							if (null == obj) return false;

							// A PredefinedRuleReport-based detection fails this cast, because the
							// two hierarchies share only ReportRecord.
							var objToCompare = obj as DetectedCustomReport;
							if(objToCompare == null)
								return false;
							// RuleName is checked before EventData, and neither is read if the
							// base fields differ.
							var result =
								base.Equals(objToCompare)
								&& RuleName == objToCompare.RuleName
								&& EventData == objToCompare.EventData ;
							// Keeps both wrappers alive until the RuleName and EventData reads
							// have finished.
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
