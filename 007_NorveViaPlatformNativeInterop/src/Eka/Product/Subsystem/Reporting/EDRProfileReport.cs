/*
 * Gives managed access to a native profile-report struct through the inherited m_holder; it adds
 * no fields to ProfileReport, and Equals only narrows the type before deferring to the base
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
    [NativeStructInfo(Id=57534014)]
    public class
    EDRProfileReport
    : ProfileReport
    , IUnknownStruct
    {
        /// <summary>
        /// The holder's raw address is cast to this struct's pointer type with no validation, as in
        /// the other wrappers.
        /// </summary>
        internal unsafe product.subsystem.reporting.EDRProfileReport* v()
        {
            return (product.subsystem.reporting.EDRProfileReport*)m_holder.GetValue();
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            EDRProfileReport _other_ =
            obj as EDRProfileReport;
            if (_other_ == null)
            {
                return false;
            }
            var rv =
            base.Equals(_other_);
            // Both wrappers stay reachable until the base comparison, which may read their native
            // memory, has returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
