/*
 * Wraps a native SystemAuditBaseReport-derived struct held in m_holder, exposing a writable UInt32
 * certificate status at offset 248 and a read-only DomainName at 252, the same offsets
 * InvalidCertificateIgnoredByUserReport uses, and compares both after the base fields.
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
    [NativeStructInfo(Id=2049653226)]
    public class
    SslInvalidCertificateReport
    : SystemAuditBaseReport
    , IUnknownStruct
    {
        /// <summary>
        /// Reinterprets m_holder's address as this struct's pointer type; nothing checks it.
        /// </summary>
        internal unsafe product.subsystem.reporting.SslInvalidCertificateReport* v()
        {
            return (product.subsystem.reporting.SslInvalidCertificateReport*)m_holder.GetValue();
        }
        public unsafe System.UInt32
        CertificateStatus
        {
            get
            {
                // The four bytes at 248 are read as is, so any UInt32 value can come back.
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 248);
                GC.KeepAlive(this);
                return rv;
            }
            // The write goes to the native buffer itself, so later gets on this wrapper see it.
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 248) = value;
                }
                GC.KeepAlive(this);
            }
        }
        public unsafe string
        DomainName
        {
            get
            {
                // DomainName starts at 252, right after the 4-byte status; each get returns a new
                // managed copy.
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
            SslInvalidCertificateReport _other_ =
            obj as SslInvalidCertificateReport;
            if (_other_ == null)
            {
                return false;
            }
            // Checks base fields, then the status, then the name, stopping at the first
            // difference.
            var rv =
            base.Equals(_other_) &&
            CertificateStatus == _other_.CertificateStatus &&
            DomainName == _other_.DomainName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
