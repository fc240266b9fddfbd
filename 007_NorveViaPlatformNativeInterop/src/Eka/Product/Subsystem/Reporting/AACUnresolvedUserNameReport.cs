/*
 * Exposes one native string, Login, from a ReportRecord-derived struct held in m_holder, and adds
 * it to the inherited equality check.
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
    [NativeStructInfo(Id=1375369183)]
    public class
    AACUnresolvedUserNameReport
    : ReportRecord
    , IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.AACUnresolvedUserNameReport* v()
        {
            return (product.subsystem.reporting.AACUnresolvedUserNameReport*)m_holder.GetValue();
        }
        public unsafe string
        Login
        {
            get
            {
                // Login's WideString lives at offset 88 from the holder's address; the getter
                // returns a fresh managed copy each time, and the property has no setter.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 88)));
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
            // Any object other than this type or a subclass yields null here and so compares as
            // false.
            AACUnresolvedUserNameReport _other_ =
            obj as AACUnresolvedUserNameReport;
            if (_other_ == null)
            {
                return false;
            }
            // Base fields are compared first; Login is only read when they match, and the two
            // strings compare by content.
            var rv =
            base.Equals(_other_) &&
            Login == _other_.Login;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
