/*
 * Wraps a native agent connection report as a ReportRecord subclass. Equals runs
 * ReportRecord.Equals and then compares DestinationName and IpAddress in that order. The success
 * and certificate report classes derived from it reuse that comparison through base.Equals.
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
				namespace KumaAgent
				{
					#region NativeStructs
					[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 78475599)]
					public partial class KumaAgentConnectionReport : ReportRecord, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
					{

						/// <summary>
						/// Casts the untyped value from GetNativeValue to this record's native
						/// layout without any check or copy.
						/// </summary>
						internal unsafe product.subsystem.reporting.kuma_agent.KumaAgentConnectionReport * ToNativePointer()
						{
							return (product.subsystem.reporting.kuma_agent.KumaAgentConnectionReport*)GetNativeValue();
						}

					#region IEquatable implementation

						[return: MarshalAs(UnmanagedType.U1)]
						public override bool Equals(object obj)
						{
							if (null == obj) return false;

							// Derived report instances also pass this cast, so then only the
							// fields declared at this level are compared.
							var objToCompare = obj as KumaAgentConnectionReport;
							if(objToCompare == null)
								return false;
							// Stops at the first difference, so if DestinationName differs then
							// IpAddress is never read.
							var result =
								base.Equals(objToCompare)
								&& DestinationName == objToCompare.DestinationName
								&& IpAddress == objToCompare.IpAddress ;
							// Keeps both wrappers reachable until DestinationName and IpAddress
							// have been read from native memory.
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
