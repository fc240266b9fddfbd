using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector of KSN SmartAttribute records; every member forwards to the
    /// base class helpers.
    /// </summary>
    internal class SmartAttributeList : VectorWrapperBase<Eka.Ksn.DriveHealth.SmartAttribute>
    {
        public SmartAttributeList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.Ksn.DriveHealth.SmartAttribute this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        /// <summary>
        /// Appends by inserting at the current Count: an empty vector gets the item at 0, a vector
        /// of 3 at 3.
        /// </summary>
        public override void Add(Eka.Ksn.DriveHealth.SmartAttribute item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Ksn.DriveHealth.SmartAttribute item)
        {
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
