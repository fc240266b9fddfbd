/*
 * Exposes a native profile-report struct, read through the inherited m_holder, as a ProfileReport
 * subtype with no fields of its own, so equality is an exact-type check plus the base comparison.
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
    [NativeStructInfo(Id=526829864)]
    public class
    AACProfileReport
    : ProfileReport
    , IUnknownStruct
    {
        /// <summary>
        /// Casts the holder's current raw address to a typed pointer for this struct; no null check
        /// is made.
        /// </summary>
        internal unsafe product.subsystem.reporting.AACProfileReport* v()
        {
            return (product.subsystem.reporting.AACProfileReport*)m_holder.GetValue();
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            AACProfileReport _other_ =
            obj as AACProfileReport;
            if (_other_ == null)
            {
                return false;
            }
            // A sibling ProfileReport subtype never reaches this point, since the as-cast above
            // yields null for it.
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
