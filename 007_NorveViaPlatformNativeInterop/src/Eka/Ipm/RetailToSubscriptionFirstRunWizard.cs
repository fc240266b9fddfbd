/*
 * Reads a native first-run wizard struct made of four strings: a title, a description, and the
 * names of an accept button and a cancel button, at offsets 0x0, 0x20, 0x40 and 0x60. Each
 * property takes the holder's current base address, adds its offset and copies the characters into
 * a managed string before calling GC.KeepAlive. Equals compares the four strings and needs no
 * native call.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    // Id = 0xCFCC9FB8
    [NativeStructInfo(Id = 0xCFCC9FB8)]
    public partial class RetailToSubscriptionFirstRunWizard : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the struct id to this class's own value, wrapping either a
        /// holder or an owner-plus-pointer pair. The protected forms let a derived type supply its
        /// own id.
        /// </summary>
        internal RetailToSubscriptionFirstRunWizard(IStructHolder holder)
          : base(holder, 0xCFCC9FB8)
        { }

        internal unsafe RetailToSubscriptionFirstRunWizard(IStructHolder owner, void* pointer)
          : base(owner, pointer, 0xCFCC9FB8)
        { }

        protected unsafe RetailToSubscriptionFirstRunWizard(IStructHolder owner, void* pointer, uint id)
          : base(owner, pointer, id)
        { }

        protected RetailToSubscriptionFirstRunWizard(IStructHolder holder, uint id)
          : base(holder, id)
        { }

        /// <summary>
        /// Returns the typed base address for same-assembly callers; the offsets in the properties
        /// below are added to this address.
        /// </summary>
        internal unsafe ipm.RetailToSubscriptionFirstRunWizard* v()
        {
            return (ipm.RetailToSubscriptionFirstRunWizard*)this.m_holder.GetValue();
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

        public unsafe string AcceptButtonName
        {
            get
            {
                // AcceptButtonName is the third slot at 0x40; CancelButtonName follows at 0x60.
                eka.types.WString* stringPtr = (eka.types.WString*)((IntPtr)this.m_holder.GetValue() + 0x40);
                string result = new string(NativeModule.GetStringChars((eka.types.WString*)stringPtr));
                GC.KeepAlive((object)this);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public unsafe string CancelButtonName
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

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Null and objects of other types both give false. Otherwise all four strings must
            // match under ordinal equality, and the chain stops at the first difference.
            var newPage = obj as RetailToSubscriptionFirstRunWizard;
            if (newPage == null)
            {
                return false;
            }

            var result = this.Title == newPage.Title && this.Description == newPage.Description
                                      && this.AcceptButtonName == newPage.AcceptButtonName
                                      && this.CancelButtonName == newPage.CancelButtonName;
            // Keeps both objects reachable until the comparison has finished reading native
            // memory.
            GC.KeepAlive((object) this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
