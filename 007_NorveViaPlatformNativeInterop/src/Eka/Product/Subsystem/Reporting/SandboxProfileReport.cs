/*
 * Presents a native profile-report struct, accessed via the inherited m_holder, as a ProfileReport
 * subtype with no fields, whose Equals adds only a type check to the base comparison.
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
    [NativeStructInfo(Id=1885151619)]
    public class
    SandboxProfileReport
    : ProfileReport
    , IUnknownStruct
    {
        /// <summary>
        /// Casts the raw holder address to this struct's pointer type; the cast itself validates
        /// nothing.
        /// </summary>
        internal unsafe product.subsystem.reporting.SandboxProfileReport* v()
        {
            return (product.subsystem.reporting.SandboxProfileReport*)m_holder.GetValue();
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Objects of a sibling ProfileReport type become null here and compare unequal even if
            // their base fields match.
            SandboxProfileReport _other_ =
            obj as SandboxProfileReport;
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
