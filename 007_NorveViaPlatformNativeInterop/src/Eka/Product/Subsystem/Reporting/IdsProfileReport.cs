/*
 * Ids profile report wrapper whose equality is entirely that of ProfileReport once obj is known to
 * be an IdsProfileReport; ToNativePointer gives the typed native address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2095157958u)]
    public partial class IdsProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.IdsProfileReport * ToNativePointer()
        {
            return (product.subsystem.reporting.IdsProfileReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            IdsProfileReport s = obj as IdsProfileReport;
            if (s == null)
            {
                return false;
            }
            // A ProfileReport of another subtype returns false above before this call, even when
            // all its profile fields match exactly.
            bool result = base.Equals(s);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
