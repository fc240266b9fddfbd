using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 3975096553u)]
    public partial class UserAccountCompromisedOnMultipleSitesNotification : EkaStruct, IUnknownStruct
    {
        internal UserAccountCompromisedOnMultipleSitesNotification(IStructHolder holder)
            : base(holder, 3975096553u)
        {
        }
        internal unsafe UserAccountCompromisedOnMultipleSitesNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3975096553u)
        {
        }
        protected unsafe UserAccountCompromisedOnMultipleSitesNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected UserAccountCompromisedOnMultipleSitesNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.UserAccountCompromisedOnMultipleSitesNotification* GetUserAccountCompromisedOnMultipleSitesPointer()
        {
            return (bl.user_accounts_check.UserAccountCompromisedOnMultipleSitesNotification*)GetNativeValue();
        }
        /// <summary>
        /// A single native byte; any nonzero value reads as true.
        /// </summary>
        public unsafe bool IsMyDaldarioAccount
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reading the raw byte keeps native values above 1 reading as true rather than
                // depending on how a bool is represented.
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
                UserAccountCompromisedOnMultipleSitesNotification other = obj as UserAccountCompromisedOnMultipleSitesNotification;
                if (other == null)
                {
                    result = false;
                }
                else if (IsMyDaldarioAccount == other.IsMyDaldarioAccount && (Login.Equals(other.Login)) && (DomainCount == other.DomainCount))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Both notifications must stay alive until the login wrapper's native reads have
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
