/*
 * Reads a native user profile struct of four strings: a title, a description, an icon URI and an
 * accept button name, at offsets 0x0, 0x20, 0x40 and 0x60. Each property adds its offset to the
 * holder's base address, copies the characters into a new managed string, and keeps this object
 * alive until the read is done. Equals compares all four strings, with no native comparison
 * involved.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // Id = 0xE413112D
    [NativeStructInfo(Id = 0xE413112D)]
    public class RetailToSubscriptionUserProfile : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors bind this wrapper to the class's own struct id. The protected
        /// forms let a derived type pass a different id over the same layout.
        /// </summary>
        internal RetailToSubscriptionUserProfile(IStructHolder holder)
          : base(holder, 0xE413112D)
        { }

        internal unsafe RetailToSubscriptionUserProfile(IStructHolder owner, void* pointer)
          : base(owner, pointer, 0xE413112D)
        { }

        protected unsafe RetailToSubscriptionUserProfile(IStructHolder owner, void* pointer, uint id)
          : base(owner, pointer, id)
        { }

        protected RetailToSubscriptionUserProfile(IStructHolder holder, uint id)
          : base(holder, id)
        { }

        internal unsafe ipm.RetailToSubscriptionUserProfile* v()
        {
            return (ipm.RetailToSubscriptionUserProfile*)this.m_holder.GetValue();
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

        public unsafe string Description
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

        public unsafe string IconUri
        {
            get
            {
                // IconUri takes the third slot at 0x40.
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x40);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string AcceptButtonName
        {
            get
            {
                // Because the icon URI takes the third slot, AcceptButtonName sits at 0x60 here,
                // unlike the wizard struct, where the accept button name is at 0x40.
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x60);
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

            // Null or another type gives false; otherwise the four strings are compared in order,
            // and the first mismatch ends the check.
            var newPage = obj as RetailToSubscriptionUserProfile;
            if (newPage == null)
            {
                return false;
            }

            var result = this.Title == newPage.Title && this.Description == newPage.Description
                                      && this.IconUri == newPage.IconUri
                                      && this.AcceptButtonName == newPage.AcceptButtonName;
            // Both objects stay reachable until every getter in the comparison has read its native
            // field.
            GC.KeepAlive((object) this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
