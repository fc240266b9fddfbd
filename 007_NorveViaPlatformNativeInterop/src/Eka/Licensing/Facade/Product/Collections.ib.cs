// Lists over the native vectors inside the licensing facade records. Items, count and changes go
// through VectorWrapperBase, whose native vector calls are the host stand-in (NativeVector).
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    internal class FieldVectorCollection<T> : VectorWrapperBase<T>
    {
        public FieldVectorCollection(IStructHolder holder) : base(holder) { }

        public override void Add(T item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, T item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal sealed class LicensedObjectCollection : FieldVectorCollection<LicensedObject> { public LicensedObjectCollection(IStructHolder holder) : base(holder) { } }
    internal sealed class ComponentFunctionalityCollection : FieldVectorCollection<ComponentFunctionality> { public ComponentFunctionalityCollection(IStructHolder holder) : base(holder) { } }
    internal sealed class ByteCollection : FieldVectorCollection<byte> { public ByteCollection(IStructHolder holder) : base(holder) { } }
    internal sealed class NotificationCollection : FieldVectorCollection<Notification> { public NotificationCollection(IStructHolder holder) : base(holder) { } }
    internal sealed class LicenseSpecialModePeriodCollection : FieldVectorCollection<LicenseSpecialModePeriod> { public LicenseSpecialModePeriodCollection(IStructHolder holder) : base(holder) { } }
    internal sealed class ExtraDataCollection : FieldVectorCollection<ExtraData> { public ExtraDataCollection(IStructHolder holder) : base(holder) { } }
}
