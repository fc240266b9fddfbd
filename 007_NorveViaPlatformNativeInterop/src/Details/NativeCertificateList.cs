namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector of certificate records; every member forwards to the base class helpers.
    /// </summary>
    internal class NativeCertificateList : VectorWrapperBase<Eka.Ksvla.Viis.Certificate>
    {
        public NativeCertificateList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.Ksvla.Viis.Certificate this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.Ksvla.Viis.Certificate item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Ksvla.Viis.Certificate item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
