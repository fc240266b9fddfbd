/*
 * Wraps a native connection-info struct held by an IStructHolder and gives it value equality on
 * Status and ServiceAddress. The constructors bind the wrapper to a holder, optionally at a given
 * address, and GetNativePointer hands the raw address back to interop code.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
    [NativeStructInfo(Id = 2948739498u)]
    public partial class ViisConnectionInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Two instances are equal only when obj is a ViisConnectionInfo, or derived from it, whose
        /// Status and ServiceAddress both match by ==; null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ViisConnectionInfo t = obj as ViisConnectionInfo;
            if (t == null)
            {
                return false;
            }
            bool result;
            if (this.Status == t.Status && this.ServiceAddress == t.ServiceAddress)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the native reads in the comparison above are
            // done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
        internal ViisConnectionInfo(IStructHolder holder) : base(holder, 2948739498u)
        {
        }
        internal unsafe ViisConnectionInfo(IStructHolder owner, void * pointer) : base(owner, pointer, 2948739498u)
        {
        }
        protected unsafe ViisConnectionInfo(IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected ViisConnectionInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.ksvla.ViisConnectionInfo * GetNativePointer()
        {
            return (product.ksvla.ViisConnectionInfo *)(void*)this.GetNativeValue();
        }
    }
}
