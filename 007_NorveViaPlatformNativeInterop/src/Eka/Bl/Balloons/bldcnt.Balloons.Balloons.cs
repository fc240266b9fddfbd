/*
 * Wraps two native balloon structs, one holding a list of news items and one holding a single news
 * item. Each wrapper reads and writes through the pointer returned by GetNativeValue. The views it
 * returns share the balloon's IStructHolder, so a news list or news item stays tied to the
 * balloon's native memory. Equality compares content rather than references: the list variant
 * compares item by item and the single-item variant uses GenericNewsItem.Equals, and both also
 * compare Silent.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    [NativeStructInfo(Id = 3105238447u)]
    public partial class UnreadNewsBalloon : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Passes the same id as the NativeStructInfo attribute to EkaStruct; the protected
        /// overloads below let a derived type supply its own id instead.
        /// </summary>
        internal UnreadNewsBalloon(IStructHolder holder)
            : base(holder, 3105238447u)
        {
        }

        internal unsafe UnreadNewsBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3105238447u)
        {
        }

        protected unsafe UnreadNewsBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected UnreadNewsBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the raw typed pointer with no KeepAlive of its own, so a caller must keep this
        /// wrapper reachable for as long as it uses the pointer.
        /// </summary>
        internal unsafe bl.balloons.UnreadNewsBalloon* v()
        {
            return (bl.balloons.UnreadNewsBalloon*)GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<GenericNewsItem> News
        {
            get
            {
                void* nativeValue = GetNativeValue();
                // Each read builds a new Details.abb from a StructHolderFieldReference on this
                // struct's holder and native pointer.
                Details.abb result = new Details.abb(new StructHolderFieldReference(m_holder, nativeValue));
                // Keeps the wrapper reachable until the native pointer has been used, so the
                // garbage collector cannot collect it mid-read.
                global::System.GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool num;
            if (!(obj is UnreadNewsBalloon { } unreadNewsBalloon))
            {
                return false;
            }
            global::System.Collections.Generic.IList<GenericNewsItem> news = unreadNewsBalloon.News;
            // SequenceEqual calls Equals on each pair of items in order, so lists of different
            // length, or with any differing pair, make the balloons unequal; Silent must match
            // too.
            if (global::System.Linq.Enumerable.SequenceEqual(News, news) && Silent == unreadNewsBalloon.Silent)
            {
                num = true;
            }
            else
            {
                num = false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return num;
        }
    }
    [NativeStructInfo(Id = 4128756407u)]
    public partial class UnreadSingleNewsItemBalloon : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal UnreadSingleNewsItemBalloon(IStructHolder holder)
            : base(holder, 4128756407u)
        {
        }

        internal unsafe UnreadSingleNewsItemBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4128756407u)
        {
        }

        protected unsafe UnreadSingleNewsItemBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected UnreadSingleNewsItemBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.UnreadSingleNewsItemBalloon* v()
        {
            return (bl.balloons.UnreadSingleNewsItemBalloon*)GetNativeValue();
        }

        public unsafe GenericNewsItem NewsItem
        {
            get
            {
                bl.balloons.UnreadSingleNewsItemBalloon* pointer = (bl.balloons.UnreadSingleNewsItemBalloon*)GetNativeValue();
                // The item view is built on this balloon's own pointer and holder, so it reads
                // from the same native address as the balloon.
                GenericNewsItem result = new GenericNewsItem(m_holder, pointer);
                global::System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                // A null value throws here when NativeValue is read, before any native write;
                // otherwise this struct's pointer, taken as a GenericNewsItem, and the source
                // pointer go to Module1.rcw.
                void* nativeValue = value.NativeValue;
                Module1.rcw((bl.GenericNewsItem*)GetNativeValue(), (bl.GenericNewsItem*)nativeValue);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool num;
            if (!(obj is UnreadSingleNewsItemBalloon { } unreadSingleNewsItemBalloon))
            {
                return false;
            }
            GenericNewsItem newsItem = NewsItem;
            GenericNewsItem newsItem2 = unreadSingleNewsItemBalloon.NewsItem;
            // Both items come from the NewsItem getter as fresh views, so the comparison is
            // GenericNewsItem.Equals, not reference equality.
            if (newsItem.Equals(newsItem2) && Silent == unreadSingleNewsItemBalloon.Silent)
            {
                num = true;
            }
            else
            {
                num = false;
            }
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return num;
        }
    }
}
