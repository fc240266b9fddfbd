using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    // The constructors of the news items (in the form of RepeatableItem's) and the fields that
    // GenericNewsItem's Equals compares. The native layout names no fields: they follow the news
    // item's (Eka.ProductPlatform.Ipm.cs), the severity at 44 and 32-byte texts from 48, with the
    // description before the content address and the two one-byte flags after the creation date.
    public partial class NewsItem
    {
        internal NewsItem(IStructHolder holder) : base(holder, 2721242181u) { }
        internal unsafe NewsItem(IStructHolder owner, void* pointer) : base(owner, pointer, 2721242181u) { }
        protected unsafe NewsItem(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected NewsItem(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class GenericNewsItem
    {
        internal GenericNewsItem(IStructHolder holder) : base(holder, 2495177365u) { }
        internal unsafe GenericNewsItem(IStructHolder owner, void* pointer) : base(owner, pointer, 2495177365u) { }
        protected unsafe GenericNewsItem(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected GenericNewsItem(IStructHolder holder, uint id) : base(holder, id) { }

        public unsafe uint Severity
        {
            get
            {
                var value = *(uint*)((byte*)GetNativeValue() + 44);
                GC.KeepAlive(this);
                return value;
            }
        }

        public string Title => Text(48, optional: true);

        public string Announcement => Text(80, optional: true);

        public string Description => Text(112, optional: true);

        public string ContentUri => Text(144, optional: true);

        public string CreationDate => Text(176, optional: false);

        public bool AutoOpen => Flag(208);

        // Settable, as 054's generation writes it: the news list marks an item read in place.
        public unsafe bool IsMarkedAsRead
        {
            get => Flag(209);
            set
            {
                *((byte*)GetNativeValue() + 209) = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        private unsafe string Text(int offset, bool optional)
        {
            byte* field = (byte*)GetNativeValue() + offset;
            var value = new string(optional ? ConvertExtensions.ConvertOptionalString(field) : ConvertExtensions.ConvertString(field));
            GC.KeepAlive(this);
            return value;
        }

        private unsafe bool Flag(int offset)
        {
            var value = *((byte*)GetNativeValue() + offset) != 0;
            GC.KeepAlive(this);
            return value;
        }
    }
}
