/*
 * Wraps a native profile-report struct as a ProfileReport subtype that declares no fields, so two
 * instances are equal when their types match and the inherited comparison agrees.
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
    [NativeStructInfo(Id=3962528855)]
    public class
    PreventionProfileReport
    : ProfileReport
    , IUnknownStruct
    {
        /// <summary>
        /// Gives a typed pointer over the same memory the holder returns, with no null check.
        /// </summary>
        internal unsafe product.subsystem.reporting.PreventionProfileReport* v()
        {
            return (product.subsystem.reporting.PreventionProfileReport*)m_holder.GetValue();
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PreventionProfileReport _other_ =
            obj as PreventionProfileReport;
            if (_other_ == null)
            {
                return false;
            }
            var rv =
            base.Equals(_other_);
            // KeepAlive on both sides holds them reachable until the base comparison has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
