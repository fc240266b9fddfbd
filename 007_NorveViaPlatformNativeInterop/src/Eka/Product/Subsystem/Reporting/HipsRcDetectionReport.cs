/*
 * Declares a report type that adds no properties to HipsReport: v() reinterprets the holder's
 * memory as the matching native struct, and Equals checks the runtime type before leaving every
 * field comparison to HipsReport.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2950513431)]
    public class HipsRcDetectionReport : HipsReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.HipsRcDetectionReport *v()
        {
            return (product.subsystem.reporting.HipsRcDetectionReport *)this.m_holder.GetValue();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var that = obj as HipsRcDetectionReport;
            if (that == null)
            {
                return false;
            }
            // All equality comes from HipsReport.Equals, since this class declares no fields.
            var res = base.Equals(that);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
}
