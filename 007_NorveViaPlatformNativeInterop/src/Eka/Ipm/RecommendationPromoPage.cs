/*
 * Wraps a native promo page struct whose six fields are all strings, stored at offsets 0x0, 0x20,
 * 0x40, 0x60, 0x80 and 0xA0. Each property reads its slot from the address the holder returns,
 * copies the characters into a new managed string, and keeps this object alive past the native
 * read. Equals compares the six strings in order using ordinal string equality and makes no native
 * comparison call.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // Id = 0x10A7C68B
    [NativeStructInfo(Id = 0x10A7C68B)]
    public partial class RecommendationPromoPage : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors bind this wrapper to the class's own struct id. One form takes
        /// a holder; the other takes an owner plus a pointer to the struct. The protected forms
        /// accept an explicit id for derived types.
        /// </summary>
        internal RecommendationPromoPage(IStructHolder holder)
          : base(holder, 0x10A7C68B)
        { }

        internal unsafe RecommendationPromoPage(IStructHolder owner, void* pointer)
          : base(owner, pointer, 0x10A7C68B)
        { }

        protected unsafe RecommendationPromoPage(IStructHolder owner, void* pointer, uint id)
          : base(owner, pointer, id)
        { }

        protected RecommendationPromoPage(IStructHolder holder, uint id)
          : base(holder, id)
        { }

        /// <summary>
        /// Gives code in the same assembly the typed base address that each property offset below
        /// is added to.
        /// </summary>
        internal unsafe ipm.RecommendationPromoPage* v()
        {
            return (ipm.RecommendationPromoPage*)this.m_holder.GetValue();
        }

        public unsafe string Title
        {
            get
            {
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x0);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string Subtitle
        {
            get
            {
                eka.types.WString* stringPtr = (eka.types.WString*) ((IntPtr) this.m_holder.GetValue() + 0x20);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*) stringPtr));
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return result;
            }
        }

        public unsafe string SubtitleDescription
        {
            get
            {
                // SubtitleDescription is the third string slot at 0x40, between Subtitle at 0x20
                // and Description at 0x60.
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x40);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string Description
        {
            get
            {
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x60);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string DescriptionHtmlUri
        {
            get
            {
                // DescriptionHtmlUri is read at 0x80; ImageUri follows at 0xA0 as the last slot.
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x80);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string ImageUri
        {
            get
            {
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0xA0);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A non-null object of another type gives false rather than throwing. An instance of a
            // derived type passes the as cast and is compared on these six fields only.
            var newPage = obj as RecommendationPromoPage;
            if (newPage == null)
            {
                return false;
            }

            var result = this.Title == newPage.Title && this.Subtitle == newPage.Subtitle 
                                      && this.SubtitleDescription == newPage.SubtitleDescription
                                      && this.Description == newPage.Description
                                      && this.DescriptionHtmlUri == newPage.DescriptionHtmlUri
                                      && this.ImageUri == newPage.ImageUri;
            // Both objects stay reachable until the whole && chain has finished reading native
            // memory through the getters.
            GC.KeepAlive((object) this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
