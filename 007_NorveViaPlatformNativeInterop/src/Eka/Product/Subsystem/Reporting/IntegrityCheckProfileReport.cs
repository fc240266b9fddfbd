/*
 * Binds the native IntegrityCheckProfileReport to a ProfileReport subclass with no extra fields,
 * so equality is a type check followed by the base comparison.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 3408283949u)]
    public partial class IntegrityCheckProfileReport : ProfileReport, IUnknownStruct
    {
        internal unsafe new product.subsystem.reporting.IntegrityCheckProfileReport* ToNativePointer() {
            return (product.subsystem.reporting.IntegrityCheckProfileReport*)GetNativeValue();
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as IntegrityCheckProfileReport;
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
