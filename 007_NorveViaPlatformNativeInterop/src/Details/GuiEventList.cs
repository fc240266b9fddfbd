using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List view over a native vector of GuiEvent records.
    /// </summary>
    internal class GuiEventList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.GuiEvent>
    {
        public GuiEventList(IStructHolder holder)
            : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.GuiEvent this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.GuiEvent>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        public override void Add(NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.GuiEvent item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.GuiEvent item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
