/*
 * Wraps a native balloon that carries a list of unread news items. The News property presents that
 * list as an IList of GenericNewsItem, built over the same holder that owns this balloon. Equality
 * compares the news lists in order and then the Silent flag.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using ipm_balloons = product_platform.ipm.balloons;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons
{
    /// <summary>Balloon notify about new unread news with whole news list participation (most common case)</summary>
    [NativeStructInfo(Id = 1847939401)]
    public partial class UnreadNewsBalloon : EkaStruct, IUnknownStruct
    {
        internal UnreadNewsBalloon(IStructHolder holder) : base(holder, 1847939401U)
        {
        }

        internal unsafe UnreadNewsBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 1847939401U)
        {
        }

        protected unsafe UnreadNewsBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UnreadNewsBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed native address for internal interop callers.
        /// </summary>
        internal unsafe ipm_balloons.UnreadNewsBalloon* GetNativePointer()
        {
            return (ipm_balloons.UnreadNewsBalloon*)GetNativeValue();
        }

        /// <summary>List of new unread news</summary>
        public unsafe IList<GenericNewsItem> News
        {
            get
            {
                var nativeValue = GetNativeValue();
                // Each get creates a new GenericNewsItemVector from a StructHolderFieldReference
                // to m_holder and this native address, so the returned list shares this balloon's
                // holder instead of owning separate storage.
                var result = new GenericNewsItemVector(new StructHolderFieldReference(m_holder, nativeValue));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as UnreadNewsBalloon;
            if (it == null)
            {
                return false;
            }
            // SequenceEqual walks both lists in order and compares items through
            // GenericNewsItem.Equals, so the same news in a different order is unequal; Silent is
            // compared only when the lists match.
            var result = (this.News.SequenceEqual(it.News) && this.Silent == it.Silent);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
