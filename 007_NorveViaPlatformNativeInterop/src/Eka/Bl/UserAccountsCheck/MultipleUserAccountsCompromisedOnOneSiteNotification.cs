using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    /// <summary>
    /// Notification for several accounts compromised on one domain; equality depends only on the
    /// domain string.
    /// </summary>
    [NativeStructInfo(Id = 2094552168u)]
    public class MultipleUserAccountsCompromisedOnOneSiteNotification : EkaStruct, IUnknownStruct
    {
        internal MultipleUserAccountsCompromisedOnOneSiteNotification(IStructHolder holder)
            : base(holder, 2094552168u)
        {
        }
        /// <summary>
        /// Wraps memory owned by another holder, which must outlive this notification.
        /// </summary>
        internal unsafe MultipleUserAccountsCompromisedOnOneSiteNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2094552168u)
        {
        }
        protected unsafe MultipleUserAccountsCompromisedOnOneSiteNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected MultipleUserAccountsCompromisedOnOneSiteNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.MultipleUserAccountsCompromisedOnOneSiteNotification* GetMultipleUserAccountsCompromisedOnOneSitePointer()
        {
            return (bl.user_accounts_check.MultipleUserAccountsCompromisedOnOneSiteNotification*)GetNativeValue();
        }
        public unsafe string Domain
        {
            get
            {
                // Copies the native characters into a new string that does not depend on the
                // wrapper's lifetime.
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
                MultipleUserAccountsCompromisedOnOneSiteNotification other = obj as MultipleUserAccountsCompromisedOnOneSiteNotification;
                if (other == null)
                {
                    result = false;
                }
                else
                {
                    // Ordinal comparison, so domains that differ only in letter case are treated
                    // as different.
                    result = Domain == other.Domain;
                }
            }
            // Both wrappers stay alive until both domain strings have been copied out.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
