/*
 * Binds the native BadUsbProfileReport to a ProfileReport subclass that adds no fields, so its
 * equality is the base comparison behind a type check.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    /// <summary>
    /// The class is not partial, so all of this wrapper's own members are in this file.
    /// </summary>
    [NativeStructInfo(Id = 825088519u)]
    public class BadUsbProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.BadUsbProfileReport* ToNativePointer() {
            return (product.subsystem.reporting.BadUsbProfileReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as BadUsbProfileReport;
            if (other == null)
                return false;
            bool res = base.Equals(other);

            // Both wrappers stay reachable until the base comparison has finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
