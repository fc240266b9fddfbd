/*
 * Adapts a native profile-report struct to ProfileReport with no additional fields; Equals accepts
 * only SiemProfileReport instances and then defers to the base.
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
    [NativeStructInfo(Id=2851924487)]
    public class
    SiemProfileReport
    : ProfileReport
    , IUnknownStruct
    {
        /// <summary>
        /// Returns m_holder's address reinterpreted as this struct type, unchecked.
        /// </summary>
        internal unsafe product.subsystem.reporting.SiemProfileReport* v()
        {
            return (product.subsystem.reporting.SiemProfileReport*)m_holder.GetValue();
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SiemProfileReport _other_ =
            obj as SiemProfileReport;
            if (_other_ == null)
            {
                return false;
            }
            // The result is computed before the KeepAlive calls below, so both wrappers remain
            // reachable for the whole base comparison.
            var rv =
            base.Equals(_other_);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
