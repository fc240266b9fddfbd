/*
 * Extends SystemAuditBaseReport with two fields read and written in place in the native report: a
 * one-byte UntilManualResume flag at offset 248 and a 32-bit PauseDurationInSeconds at 252. Equals
 * requires the base report and both fields to match.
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
    [NativeStructInfo(Id = 3253450128u)]
    public class SystemAuditProtectionPausedReport : SystemAuditBaseReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.SystemAuditProtectionPausedReport* v()
        {
            return (product.subsystem.reporting.SystemAuditProtectionPausedReport*)m_holder.GetValue();
        }


        public unsafe bool UntilManualResume
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true; the setter writes a one-byte Boolean.
                var _result = (*(Byte*)((IntPtr)m_holder.GetValue() + 248) != (Byte)0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return _result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(Boolean*)((IntPtr)m_holder.GetValue() + 248) = (value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 252 is the 4-byte slot after the flag's byte at 248, so this wrapper does not
        /// touch bytes 249 to 251.
        /// </summary>
        public unsafe UInt32 PauseDurationInSeconds
        {
            get
            {
                // The value is reinterpreted without checking: a stored 300 reads as 300 seconds,
                // while a stored -1 reads as 4294967295.
                var _result = (UInt32)(*(Int32*)((IntPtr)m_holder.GetValue() + 252)
                );
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return _result;
            }
            set
            {
                *(Int32*)((IntPtr)m_holder.GetValue() + 252) = (Int32)(value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            var _s = obj as SystemAuditProtectionPausedReport;
            if (null == _s)
                return false;
            bool _result;
            // The duration is compared even when UntilManualResume is true, so two such reports
            // with different durations are unequal.
            if (base.Equals(_s)
            && this.UntilManualResume == _s.UntilManualResume
            && this.PauseDurationInSeconds == _s.PauseDurationInSeconds)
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
