/*
 * Hips profile report wrapper that contributes only a typed native pointer and a type-narrowing
 * Equals; the fields it compares come from ProfileReport.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3521851208u)]
    public partial class HipsProfileReport : ProfileReport, IUnknownStruct
    {
        /// <summary>
        /// Same address as GetNativeValue, typed as the Hips profile struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.HipsProfileReport * ToNativePointer()
        {
            return (product.subsystem.reporting.HipsProfileReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            HipsProfileReport t = obj as HipsProfileReport;
            if (t == null)
            {
                return false;
            }
            // t has already been cast, so a ProfileReport of another subtype never reaches this
            // call, even when ProfileReport would find it equal.
            bool result = base.Equals(t);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
