/*
 * Reads and writes a native SystemAuditBaseReport-derived struct through m_holder: a UInt32
 * certificate status at offset 248, writable in place, and a read-only DomainName string right
 * after it at 252. Equals requires both to match in addition to the base fields.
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
    [NativeStructInfo(Id=4160330418)]
    public class
    InvalidCertificateIgnoredByUserReport
    : SystemAuditBaseReport
    , IUnknownStruct
    {
        /// <summary>
        /// Typed pointer over the holder's raw address, without validation.
        /// </summary>
        internal unsafe product.subsystem.reporting.InvalidCertificateIgnoredByUserReport* v()
        {
            return (product.subsystem.reporting.InvalidCertificateIgnoredByUserReport*)m_holder.GetValue();
        }
        public unsafe System.UInt32
        CertificateStatus
        {
            get
            {
                // Reads four bytes at 248; DomainName therefore starts at 252 = 248 + 4.
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 248);
                GC.KeepAlive(this);
                return rv;
            }
            // Stores the value directly into native memory; the status code is not interpreted or
            // range-checked here.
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
                // Copies the WideString at 252 into a new managed string on each call.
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
            InvalidCertificateIgnoredByUserReport _other_ =
            obj as InvalidCertificateIgnoredByUserReport;
            if (_other_ == null)
            {
                return false;
            }
            // Status is compared before DomainName, so a status mismatch avoids both string
            // copies.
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
