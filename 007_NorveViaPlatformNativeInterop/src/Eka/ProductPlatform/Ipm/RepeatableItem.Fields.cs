using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    // The constructors of RepeatableItem and MidTermUpgrade, in the form of CustomizableItem's, and
    // the two fields that RepeatableItem's Equals compares. The native layout names no fields: they
    // are the two four-byte counts before offset 44, where MidTermUpgrade's first text starts.
    public partial class RepeatableItem
    {
        internal RepeatableItem(IStructHolder holder) : base(holder, 0xBA21871Bu) { }
        internal unsafe RepeatableItem(IStructHolder owner, void* pointer) : base(owner, pointer, 0xBA21871Bu) { }
        protected unsafe RepeatableItem(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RepeatableItem(IStructHolder holder, uint id) : base(holder, id) { }

        public unsafe uint RepeatPeriodInHours
        {
            get
            {
                var value = *(uint*)((byte*)GetNativeValue() + 36);
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint MaxRepeatCount
        {
            get
            {
                var value = *(uint*)((byte*)GetNativeValue() + 40);
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class MidTermUpgrade
    {
        internal MidTermUpgrade(IStructHolder holder) : base(holder, 0x68CACCE9u) { }
        internal unsafe MidTermUpgrade(IStructHolder owner, void* pointer) : base(owner, pointer, 0x68CACCE9u) { }
        protected unsafe MidTermUpgrade(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected MidTermUpgrade(IStructHolder holder, uint id) : base(holder, id) { }
    }
}
