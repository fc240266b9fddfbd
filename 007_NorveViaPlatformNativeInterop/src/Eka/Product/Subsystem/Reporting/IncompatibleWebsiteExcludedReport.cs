/*
 * Adds a single read-only DomainName string, stored at offset 248 of the native struct in
 * m_holder, to SystemAuditBaseReport and includes it in equality.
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
    [NativeStructInfo(Id=3594660525)]
    public class
    IncompatibleWebsiteExcludedReport
    : SystemAuditBaseReport
    , IUnknownStruct
    {
        /// <summary>
        /// Typed pointer over the holder's memory, cast without validation.
        /// </summary>
        internal unsafe product.subsystem.reporting.IncompatibleWebsiteExcludedReport* v()
        {
            return (product.subsystem.reporting.IncompatibleWebsiteExcludedReport*)m_holder.GetValue();
        }
        public unsafe string
        DomainName
        {
            get
            {
                // Each call copies the native WideString into a new managed string, so two reads
                // give equal but distinct string objects.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 248)));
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
            IncompatibleWebsiteExcludedReport _other_ =
            obj as IncompatibleWebsiteExcludedReport;
            if (_other_ == null)
            {
                return false;
            }
            // DomainName is read on both sides only after base.Equals returns true; == compares
            // the characters.
            var rv =
            base.Equals(_other_) &&
            DomainName == _other_.DomainName;
            // Holding both wrappers until here covers every native read made during the
            // comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
