using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 4270059891u)]
    public partial class UserAccountCompromisedOnOneSiteNotification : EkaStruct, IUnknownStruct
    {
        internal UserAccountCompromisedOnOneSiteNotification(IStructHolder holder)
            : base(holder, 4270059891u)
        {
        }
        internal unsafe UserAccountCompromisedOnOneSiteNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4270059891u)
        {
        }
        protected unsafe UserAccountCompromisedOnOneSiteNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected UserAccountCompromisedOnOneSiteNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.UserAccountCompromisedOnOneSiteNotification* GetUserAccountCompromisedOnOneSitePointer()
        {
            return (bl.user_accounts_check.UserAccountCompromisedOnOneSiteNotification*)GetNativeValue();
        }
        /// <summary>
        /// Stored as one native byte; the getter treats any nonzero byte as true.
        /// </summary>
        public unsafe bool IsMyDaldarioAccount
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the byte, not a managed bool, so a native value other than 0 or 1 still
                // reads as true.
                bool result = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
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
                UserAccountCompromisedOnOneSiteNotification other = obj as UserAccountCompromisedOnOneSiteNotification;
                if (other == null)
                {
                    result = false;
                }
                else if (IsMyDaldarioAccount == other.IsMyDaldarioAccount && Login.Equals(other.Login) && Breach.Equals(other.Breach))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Keeps both notifications alive while the nested login and breach wrappers read
            // native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
