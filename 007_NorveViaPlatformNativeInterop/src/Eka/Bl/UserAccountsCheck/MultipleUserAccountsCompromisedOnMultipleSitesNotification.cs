using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    /// <summary>
    /// Notification that carries only a domain count; two notifications are equal exactly when
    /// their counts match.
    /// </summary>
    [NativeStructInfo(Id = 3280243994u)]
    public class MultipleUserAccountsCompromisedOnMultipleSitesNotification : EkaStruct, IUnknownStruct
    {
        internal MultipleUserAccountsCompromisedOnMultipleSitesNotification(IStructHolder holder)
            : base(holder, 3280243994u)
        {
        }
        /// <summary>
        /// Wraps memory owned by another holder, which must outlive this notification.
        /// </summary>
        internal unsafe MultipleUserAccountsCompromisedOnMultipleSitesNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3280243994u)
        {
        }
        protected unsafe MultipleUserAccountsCompromisedOnMultipleSitesNotification(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected MultipleUserAccountsCompromisedOnMultipleSitesNotification(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.MultipleUserAccountsCompromisedOnMultipleSitesNotification* GetMultipleUserAccountsCompromisedOnMultipleSitesPointer()
        {
            return (bl.user_accounts_check.MultipleUserAccountsCompromisedOnMultipleSitesNotification*)GetNativeValue();
        }
        public unsafe uint DomainCount
        {
            get
            {
                // The native field is a signed int reinterpreted as uint, so a stored -1 reads as
                // 4294967295.
                uint result = (uint)*(int*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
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
                MultipleUserAccountsCompromisedOnMultipleSitesNotification other = obj as MultipleUserAccountsCompromisedOnMultipleSitesNotification;
                if (other == null)
                {
                    result = false;
                }
                else
                {
                    // Compares the reinterpreted unsigned counts; the sign question never arises
                    // because both sides convert the same way.
                    result = DomainCount == other.DomainCount;
                }
            }
            // Keeps both wrappers alive until both counts have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
