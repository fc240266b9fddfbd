/*
 * Exposes a native performance-monitor settings record through a managed proxy with value
 * equality: two proxies are equal when their trace state, trace level, trace type and maximum
 * rotation file size all match, whichever native memory each one points at.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::product.performance;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Performance
{
    /// <summary>
    /// C# proxy for eka::product::performance::PerformanceMonitorServiceSettings structure
    /// </summary>
    [NativeStructInfo(Id = 0x18B6DDC2u)]
    public partial class PerformanceMonitorServiceSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Every constructor forwards to the base; the internal ones fix this record's struct id,
        /// and the protected ones let a derived proxy pass its own id.
        /// </summary>
        internal PerformanceMonitorServiceSettings(IStructHolder holder) : base(holder, 0x18B6DDC2u) {}
        internal unsafe PerformanceMonitorServiceSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0x18B6DDC2u) {}
        
        protected unsafe PerformanceMonitorServiceSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PerformanceMonitorServiceSettings(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::product.performance.PerformanceMonitorServiceSettings* NativePointer()
        { return ((global::product.performance.PerformanceMonitorServiceSettings*) GetNativeValue()); }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                return false;
            }

            // The as cast yields null for any object that is neither this proxy type nor a
            // subclass of it, so comparing with an unrelated type returns false instead of
            // throwing.
            global::NorveVia.Platform.NativeInterop.Eka.Product.Performance.PerformanceMonitorServiceSettings other = obj as global::NorveVia.Platform.NativeInterop.Eka.Product.Performance.PerformanceMonitorServiceSettings;
            if (other == null)
            {
                return false;
            }

            // Fields are compared in this order and && stops at the first mismatch, so later
            // properties are not read once one differs.
            if (TraceState == other.TraceState && TraceLevel == other.TraceLevel && TraceType == other.TraceType && MaxRotationFileSizeInMb == other.MaxRotationFileSizeInMb)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            System.GC.KeepAlive(this);
            // Keeps the argument reachable too, because the comparison read its native fields.
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }
}
