/*
 * Extends SystemAuditBaseReport with a single ProtectionComponentId, an unsigned 32-bit number
 * kept at byte offset 248 of the native report and readable and writable in place. Two reports are
 * equal when the base comparison holds and the ids match.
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
    [NativeStructInfo(Id = 2429289699u)]
    public class SystemAuditProtectionComponentChangedReport : SystemAuditBaseReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.SystemAuditProtectionComponentChangedReport* v()
        {
            // Gives callers the raw memory typed as the native report struct.
            return (product.subsystem.reporting.SystemAuditProtectionComponentChangedReport*)m_holder.GetValue();
        }


        public unsafe UInt32 ProtectionComponentId
        {
            get
            {
                // The stored Int32 is reinterpreted without checking, so -1 reads back as
                // 4294967295.
                var _result = (UInt32)(*(Int32*)((IntPtr)m_holder.GetValue() + 248)
                );
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return _result;
            }
            set
            {
                *(Int32*)((IntPtr)m_holder.GetValue() + 248) = (Int32)(value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            var _s = obj as SystemAuditProtectionComponentChangedReport;
            if (null == _s)
                return false;
            bool _result;
            // The check short-circuits, so the id is read only when base.Equals is true.
            if (base.Equals(_s)
            && this.ProtectionComponentId == _s.ProtectionComponentId)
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
