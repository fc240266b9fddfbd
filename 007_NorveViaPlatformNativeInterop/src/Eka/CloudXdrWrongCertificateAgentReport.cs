/*
 * Wraps an agent-side certificate failure record on top of CloudXdrConnectionReport. Equality
 * first runs the base chain (ReportRecord fields, then IpAddress and Tunnel) and then compares
 * Reason, so two reports with equal connection data but different reasons are unequal.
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
				namespace CloudXdrConnector
				{
					#region NativeStructs
					[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1578365567)]
					public partial class CloudXdrWrongCertificateAgentReport : CloudXdrConnectionReport, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
					{

						/// <summary>
						/// Gives callers the native pointer typed to this record; it is a plain
						/// cast of GetNativeValue and hides the base method of the same name.
						/// </summary>
						internal unsafe product.subsystem.reporting.cloud_xdr_connector.CloudXdrWrongCertificateAgentReport * ToNativePointer()
						{
							return (product.subsystem.reporting.cloud_xdr_connector.CloudXdrWrongCertificateAgentReport*)GetNativeValue();
						}

					#region IEquatable implementation

						[return: MarshalAs(UnmanagedType.U1)]
						public override bool Equals(object obj)
						{
							if (null == obj) return false;

							// Instances of other report classes fail this cast, so they never
							// compare equal here.
							var objToCompare = obj as CloudXdrWrongCertificateAgentReport;
							if(objToCompare == null)
								return false;
							// Reason is read only if the base comparison has already succeeded.
							var result =
								base.Equals(objToCompare)
								&& Reason == objToCompare.Reason ;
							// Keeps both wrappers reachable through the Reason and base property
							// reads.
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
