/*
 * Binds the native HipsRcDetectionReport to a HipsReport subclass with no fields of its own, so
 * equality is a type check plus the HipsReport comparison.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    /// <summary>
    /// The class is not partial, so all of this wrapper's own members are in this file.
    /// </summary>
    [NativeStructInfo(Id = 2950513431u)]
    public class HipsRcDetectionReport : HipsReport, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.HipsRcDetectionReport* ToNativePointer() {
            return (product.subsystem.reporting.HipsRcDetectionReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as HipsRcDetectionReport;
            if (other == null)
                return false;
            bool res = base.Equals(other);

            // Both wrappers stay reachable until the base comparison has read all the native
            // memory it needs.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
