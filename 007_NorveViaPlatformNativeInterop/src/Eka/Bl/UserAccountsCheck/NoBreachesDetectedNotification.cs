using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    /// <summary>
    /// Notification saying that no breaches were found for one account; equality depends only on
    /// the account name.
    /// </summary>
    [NativeStructInfo(Id = 3947164642u)]
    public class NoBreachesDetectedNotification : EkaStruct, IUnknownStruct
    {
        internal NoBreachesDetectedNotification(IStructHolder holder)
            : base(holder, 3947164642u)
        {
        }
        /// <summary>
        /// Wraps memory owned by another holder, which must outlive this notification.
        /// </summary>
        internal unsafe NoBreachesDetectedNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3947164642u)
        {
        }
        protected unsafe NoBreachesDetectedNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected NoBreachesDetectedNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.NoBreachesDetectedNotification* GetNoBreachesDetectedNotificationPointer()
        {
            return (bl.user_accounts_check.NoBreachesDetectedNotification*)GetNativeValue();
        }
        public unsafe string AccountName
        {
            get
            {
                // Copies the native name into a new managed string, so later changes to native
                // memory do not change the result.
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
                NoBreachesDetectedNotification other = obj as NoBreachesDetectedNotification;
                if (other == null)
                {
                    result = false;
                }
                else
                {
                    // Uses ordinal string equality, so names that differ only in case count as
                    // different.
                    result = AccountName == other.AccountName;
                }
            }
            // Keeps both wrappers reachable until both names have been copied out.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
