using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 1718562091u)]
    public partial class MultipleUserAccountsCompromisedNotification : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id given to the base selects the native struct type for this notification.
        /// </summary>
        internal MultipleUserAccountsCompromisedNotification(IStructHolder holder)
            : base(holder, 1718562091u)
        {
        }
        internal unsafe MultipleUserAccountsCompromisedNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1718562091u)
        {
        }
        protected unsafe MultipleUserAccountsCompromisedNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected MultipleUserAccountsCompromisedNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Pointer for interop callers; valid only while this wrapper and its holder are alive.
        /// </summary>
        internal unsafe bl.user_accounts_check.MultipleUserAccountsCompromisedNotification* GetMultipleUserAccountsCompromisedPointer()
        {
            return (bl.user_accounts_check.MultipleUserAccountsCompromisedNotification*)GetNativeValue();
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
                MultipleUserAccountsCompromisedNotification other = obj as MultipleUserAccountsCompromisedNotification;
                if (other == null)
                {
                    result = false;
                }
                else if ((AccountsType == other.AccountsType) && (LoginCount == other.LoginCount) && (DomainCount == other.DomainCount))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Prevents collection while the native fields are still being read for the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
