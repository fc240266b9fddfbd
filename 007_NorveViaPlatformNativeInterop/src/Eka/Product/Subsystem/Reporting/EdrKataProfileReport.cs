/*
 * Represents a native profile-report struct as a ProfileReport subtype with no members beyond the
 * typed-pointer accessor and an Equals override that requires both sides to be
 * EdrKataProfileReport.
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
    /// <summary>
    /// Tags the class with a numeric id through NativeStructInfo.
    /// </summary>
    [NativeStructInfo(Id=2348019867)]
    public class
    EdrKataProfileReport
    : ProfileReport
    , IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.EdrKataProfileReport* v()
        {
            return (product.subsystem.reporting.EdrKataProfileReport*)m_holder.GetValue();
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The as-cast yields null for any object not of this type or a subclass, turning a
            // mismatched type into false instead of an exception.
            EdrKataProfileReport _other_ =
            obj as EdrKataProfileReport;
            if (_other_ == null)
            {
                return false;
            }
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
