/*
 * Maps a native profile-report struct onto ProfileReport without adding fields; comparisons are
 * type-checked here and otherwise left to the base class.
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
    [NativeStructInfo(Id=1887336817)]
    public class
    MDRProfileReport
    : ProfileReport
    , IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the raw address from m_holder as this struct's pointer type; no validation
        /// happens.
        /// </summary>
        internal unsafe product.subsystem.reporting.MDRProfileReport* v()
        {
            return (product.subsystem.reporting.MDRProfileReport*)m_holder.GetValue();
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MDRProfileReport _other_ =
            obj as MDRProfileReport;
            if (_other_ == null)
            {
                return false;
            }
            // With no fields of its own, equality is exactly base equality once both objects are
            // MDRProfileReport instances; comparing to null returns false rather than throwing.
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
