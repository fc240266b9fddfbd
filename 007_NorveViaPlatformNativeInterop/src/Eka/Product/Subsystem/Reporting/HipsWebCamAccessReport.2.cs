/*
 * Webcam-access Hips report: equality extends HipsReport's comparison with the AppliesToAll flag,
 * and ToNativePointer gives the typed native address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 2537933435u)]
    public partial class HipsWebCamAccessReport : HipsReport, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.HipsWebCamAccessReport * ToNativePointer()
        {
            return (product.subsystem.reporting.HipsWebCamAccessReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            HipsWebCamAccessReport t = obj as HipsWebCamAccessReport;
            if (t == null)
            {
                return false;
            }
            bool result;
            // Base fields are compared first and AppliesToAll is read only when they all match;
            // two reports that differ solely in that flag are still unequal.
            if (base.Equals(t) && this.AppliesToAll == t.AppliesToAll)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the comparisons have finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
