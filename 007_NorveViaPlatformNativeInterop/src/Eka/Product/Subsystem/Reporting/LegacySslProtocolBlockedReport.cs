/*
 * Exposes a native SystemAuditBaseReport-derived struct through m_holder: a 16-bit SSL version
 * value at 248, surfaced as UInt32, and a DomainName string at 252. Equals adds both to the base
 * comparison.
 */
#nullable enable
#pragma warning disable CS1591
using System;
using System.Runtime.InteropServices;
using System.Windows;
using NorveVia.Platform.NativeInterop.Core;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id=2012760749)]
    public class
    LegacySslProtocolBlockedReport
    : SystemAuditBaseReport
    , IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.LegacySslProtocolBlockedReport* v()
        {
            return (product.subsystem.reporting.LegacySslProtocolBlockedReport*)m_holder.GetValue();
        }
        public unsafe System.UInt32
        SslVersion
        {
            get
            {
                // Only two bytes are read and zero-extended, so the result always lies between 0
                // and 65535.
                System.UInt32 rv = *(System.UInt16*)((System.IntPtr)m_holder.GetValue() + 248);
                GC.KeepAlive(this);
                return rv;
            }
            // Only the low 16 bits are stored: setting 70000 writes 70000 - 65536 = 4464, and the
            // getter then returns 4464.
            set
            {
                {
                    *(System.Int16*)((System.IntPtr)m_holder.GetValue() + 248) = (System.Int16)value;
                }
                GC.KeepAlive(this);
            }
        }
        public unsafe string
        DomainName
        {
            get
            {
                // DomainName begins at 252, so bytes 250 and 251, after the 16-bit version, are
                // never touched by this class.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 252)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LegacySslProtocolBlockedReport _other_ =
            obj as LegacySslProtocolBlockedReport;
            if (_other_ == null)
            {
                return false;
            }
            // SslVersion compares the zero-extended values, so it matches exactly when the stored
            // 16-bit values match.
            var rv =
            base.Equals(_other_) &&
            SslVersion == _other_.SslVersion &&
            DomainName == _other_.DomainName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
