/*
 * Wraps a native balloon that holds a single GenericNewsItem. The NewsItem getter builds a
 * GenericNewsItem wrapper over this balloon's holder and native address. The setter copies the
 * given item's native contents into this balloon through a native copy function. Equality compares
 * the news item and the Silent flag.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using ipm_balloons = product_platform.ipm.balloons;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons
{
    /// <summary>Balloon notify about single new unread news item based on GenericNewsItem description</summary>
    [NativeStructInfo(Id = 3210409493)]
    public partial class UnreadSingleNewsItemBalloon : EkaStruct, IUnknownStruct
    {
        internal UnreadSingleNewsItemBalloon(IStructHolder holder) : base(holder, 3210409493U)
        {
        }

        internal unsafe UnreadSingleNewsItemBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 3210409493U)
        {
        }

        protected unsafe UnreadSingleNewsItemBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UnreadSingleNewsItemBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed native address for internal interop code.
        /// </summary>
        internal unsafe ipm_balloons.UnreadSingleNewsItemBalloon* GetNativePointer()
        {
            return (ipm_balloons.UnreadSingleNewsItemBalloon*)GetNativeValue();
        }

        /// <summary>News item data structure</summary>
        public unsafe GenericNewsItem NewsItem
        {
            get
            {
                // The balloon's own native address is passed to the GenericNewsItem constructor
                // together with m_holder, so the item wrapper shares this balloon's holder and a
                // new wrapper is created on each get.
                var pItem = (ipm_balloons.UnreadSingleNewsItemBalloon*)GetNativeValue();
                var result = new GenericNewsItem(m_holder, pItem);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The source item's native address is read first and then passed with this
                // balloon's address to NativeFunctions.GenericNewsItemCopy, which writes the item
                // into this balloon's storage instead of swapping a reference.
                var valueT = value.NativeValue;
                NativeFunctions.GenericNewsItemCopy((product_platform.ipm.GenericNewsItem*)GetNativeValue(), (product_platform.ipm.GenericNewsItem*)valueT);
                // KeepAlive on both wrappers keeps the source and destination memory reachable
                // until the native copy has returned.
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as UnreadSingleNewsItemBalloon;
            if (it == null)
            {
                return false;
            }
            // NewsItem is compared through GenericNewsItem.Equals on two freshly built wrappers,
            // and Silent is checked only when the items match.
            var result = (this.NewsItem.Equals(it.NewsItem) && this.Silent == it.Silent); // [-V3022]
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
