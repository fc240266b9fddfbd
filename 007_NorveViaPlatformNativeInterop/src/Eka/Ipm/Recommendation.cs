/*
 * Exposes a native recommendation struct as a managed object by reading fields at fixed byte
 * offsets from the address the holder returns. Five string slots sit 0x20 apart at offsets 0x0
 * through 0x80. They are followed by an optional promo page at 0xA0, a 32-bit priority at 0xAC and
 * one more string at 0xB0. Each accessor fetches the base address again, reads or writes one
 * field, then calls GC.KeepAlive so this object stays reachable until the native access has
 * finished. Equals reads both objects through the same accessors and adds a native comparison of
 * the two promo-page slots.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // Id = 0x16371D7B
    [NativeStructInfo(Id = 0x16371D7B)]
    public class Recommendation : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The two internal constructors fix the struct id to this class's own value. The protected
        /// pair lets a derived type pass a different id while keeping the same field layout and
        /// offsets.
        /// </summary>
        internal Recommendation(IStructHolder holder)
          : base(holder, 0x16371D7B)
        { }

        internal unsafe Recommendation(IStructHolder owner, void* pointer)
          : base(owner, pointer, 0x16371D7B)
        { }

        protected unsafe Recommendation(IStructHolder owner, void* pointer, uint id)
          : base(owner, pointer, id)
        { }

        protected Recommendation(IStructHolder holder, uint id)
          : base(holder, id)
        { }

        /// <summary>
        /// Returns the base address typed as the native struct; every offset used by the properties
        /// below is added to this same address.
        /// </summary>
        internal unsafe ipm.Recommendation* v()
        {
            return (ipm.Recommendation*)this.m_holder.GetValue();
        }

        public unsafe string Title
        {
            get
            {
                // Title is the string at offset 0x0. Its characters are copied into a new managed
                // string, so the returned value does not change if the native field is later
                // rewritten.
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
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x20);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string ButtonName
        {
            get
            {
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x40);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string ButtonUri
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

        public unsafe string ButtonApplicationPageId
        {
            get
            {
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x80);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TryGetPromoPageCopy(out EkaStruct value)
        {
            // The optional promo page occupies offset 0xA0. Its presence is tested first, so
            // CopyPromoPage is only reached when the slot actually holds a page.
            var hasPromoPage = NativeModule.HasPromoPage((eka.OptionalPromoPage*)((IntPtr)this.m_holder.GetValue() + 0xA0));
            bool flag;
            if (!hasPromoPage)
            {
                // When the slot is empty, the out value is null and the method returns false, so
                // callers must check the result before using value.
                value = null;
                GC.KeepAlive((object)this);
                flag = false;
            }
            else
            {
                ipm.Recommendation* recommendationPtr = (ipm.Recommendation*)this.m_holder.GetValue();
                value = NativeModule.CopyPromoPage((eka.OptionalPromoPage*)((IntPtr)recommendationPtr + 0xA0));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                flag = true;
            }
            return flag;
        }

        public unsafe uint Priority
        {
            get
            {
                // Priority is four bytes at 0xAC, read as int and reinterpreted as uint, so the
                // bit pattern is kept. For example, a stored -1 reads back as 4294967295, and
                // setting 4294967295 stores -1.
                int* numPtr = (int*) ((IntPtr) this.m_holder.GetValue() + 0xAC);
                uint num = (uint)*numPtr;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
                return num;
            }
            set
            {
                int* numPtr =
                    (int*) ((IntPtr) this.m_holder.GetValue() + 0xAC);
                *numPtr = (int)value;
                GC.KeepAlive((object) this);
                GC.KeepAlive((object) this);
            }
        }

        public unsafe string IconUri
        {
            get
            {
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0xB0);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var newRec = obj as Recommendation;
            if (newRec == null)
            {
                return false;
            }

            // The && chain stops at the first mismatch, so the native promo-page comparison at
            // 0xA0 only runs when all five leading strings are equal; Priority and IconUri are
            // checked after it.
            void* ptr = (void*)((IntPtr)newRec.m_holder.GetValue() + 0xA0);
            var result = this.Title == newRec.Title && this.Subtitle == newRec.Subtitle
                                      && this.ButtonName == newRec.ButtonName
                                      && this.ButtonUri == newRec.ButtonUri
                                      && this.ButtonApplicationPageId == newRec.ButtonApplicationPageId
                                      && NativeModule.PromoPagesEqual((eka.OptionalPromoPage*)((IntPtr)this.m_holder.GetValue() + 0xA0), (eka.OptionalPromoPage*)ptr)
                                      && this.Priority == newRec.Priority
                                      && this.IconUri == newRec.IconUri;
            // Keeping both this and obj alive holds both native structs reachable until every
            // field comparison in the chain has finished reading them.
            GC.KeepAlive((object) this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object) this);
            return result;
        }
    }
}
