/*
 * Binds the native DeviceControlProfileReport to a ProfileReport subclass with no extra fields, so
 * equality is a type check followed by the base comparison.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 2362750157u)]
    public partial class DeviceControlProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.DeviceControlProfileReport* ToNativePointer() {
            return (product.subsystem.reporting.DeviceControlProfileReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as DeviceControlProfileReport;
            if (other == null)
                return false;
            // With no fields of its own, the outcome after the type check is exactly
            // ProfileReport's result.
            bool res = base.Equals(other);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
