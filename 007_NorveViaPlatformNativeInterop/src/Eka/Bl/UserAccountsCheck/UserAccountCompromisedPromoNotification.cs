using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    /// <summary>
    /// Promotional notification for one account; equality depends only on the account name.
    /// </summary>
    [NativeStructInfo(Id = 2487692724u)]
    public class UserAccountCompromisedPromoNotification : EkaStruct, IUnknownStruct
    {
        internal UserAccountCompromisedPromoNotification(IStructHolder holder)
            : base(holder, 2487692724u)
        {
        }
        /// <summary>
        /// Wraps memory owned by another holder, which must outlive this notification.
        /// </summary>
        internal unsafe UserAccountCompromisedPromoNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2487692724u)
        {
        }
        protected unsafe UserAccountCompromisedPromoNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected UserAccountCompromisedPromoNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.UserAccountCompromisedPromoNotification* GetUserAccountCompromisedPromoPointer()
        {
            return (bl.user_accounts_check.UserAccountCompromisedPromoNotification*)GetNativeValue();
        }
        public unsafe string AccountName
        {
            get
            {
                // Copies the native text into a managed string, so the result stays valid after
                // the wrapper goes away.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                UserAccountCompromisedPromoNotification other = obj as UserAccountCompromisedPromoNotification;
                if (other == null)
                {
                    result = false;
                }
                else
                {
                    // Ordinal string equality, so names that differ in case are treated as
                    // different.
                    result = AccountName == other.AccountName;
                }
            }
            // Keeps both notifications reachable until both names have been read from native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
