/*
 * Wraps a native processing-error report that holds a Path string and an int ErrorCode. Path is
 * read-only and is copied out on every access, while ErrorCode is read and written in place in the
 * native struct. Equals requires ReportRecord equality, the same Path and the same ErrorCode.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
#pragma warning disable IDE1006, CA1051
    [NativeStructInfo(Id = 0xDE4C53F2)]
    public unsafe partial class SimProcessingErrorReport : ReportRecord, IUnknownStruct
    {
        internal product.subsystem.reporting.sim.SimProcessingErrorReport* v()
        {
            return (product.subsystem.reporting.sim.SimProcessingErrorReport*)m_holder.GetValue();
        }

        public string Path
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimProcessingErrorReport* ths = (product.subsystem.reporting.sim.SimProcessingErrorReport*)m_holder.GetValue();
                {var __ret=new System.String(NativeConvert.GetChars(&ths->m_Path));GC.KeepAlive(this);return __ret;}
            }
        }

        /// <summary>
        /// A plain int with no translation in either direction: zero, negative values and any other
        /// number the native side stored come back unchanged.
        /// </summary>
        public int ErrorCode
        {
#pragma warning disable IDE0051
            get
            {
                product.subsystem.reporting.sim.SimProcessingErrorReport* ths = (product.subsystem.reporting.sim.SimProcessingErrorReport*)m_holder.GetValue();
                {var __ret=ths->m_ErrorCode;GC.KeepAlive(this);return __ret;}
            }
#pragma warning disable IDE0051
            // The assignment goes straight into m_ErrorCode, so the new value is what the next
            // read of this holder returns.
            set
            {
                product.subsystem.reporting.sim.SimProcessingErrorReport* ths = (product.subsystem.reporting.sim.SimProcessingErrorReport*)m_holder.GetValue();
                {ths->m_ErrorCode=value;}
                {GC.KeepAlive(this);}
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SimProcessingErrorReport other = obj as SimProcessingErrorReport;
            if (other == null)
            {
                return false;
            }
            bool __ret = false;
            if (base.Equals((object)other))
            {
                string Path = other.Path;
                // other.Path is fetched once and compared first, and && then skips the ErrorCode
                // read when the paths already differ.
                if (this.Path == Path && this.ErrorCode == other.ErrorCode)
                {
                    __ret = true;
                }
            }
            {GC.KeepAlive(this);GC.KeepAlive(obj);}
            return __ret;
        }
    }
#pragma warning restore IDE1006, CA1051
}
