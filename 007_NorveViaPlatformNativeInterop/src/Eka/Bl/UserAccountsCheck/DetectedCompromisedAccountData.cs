using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 1510295957u)]
    public partial class DetectedCompromisedAccountData : EkaStruct, IUnknownStruct
    {
        internal DetectedCompromisedAccountData(IStructHolder holder)
            : base(holder, 1510295957u)
        {
        }
        internal unsafe DetectedCompromisedAccountData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1510295957u)
        {
        }
        protected unsafe DetectedCompromisedAccountData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected DetectedCompromisedAccountData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.DetectedCompromisedAccountData* GetDetectedCompromisedAccountDataPointer()
        {
            return (bl.user_accounts_check.DetectedCompromisedAccountData*)GetNativeValue();
        }
        public unsafe DateTime AddedTime
        {
            get
            {
                bl.user_accounts_check.DetectedCompromisedAccountData* ptr = (bl.user_accounts_check.DetectedCompromisedAccountData*)GetNativeValue();
                // The added time is the first field of the native struct, stored as an unsigned
                // count of Unix seconds.
                ulong addedTime = *(ulong*)ptr;
                // Converts the seconds to a DateTime; a stored 0, for example, gives the Unix
                // epoch.
                DateTime result = Module1.FromUnixSeconds(addedTime);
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
                DetectedCompromisedAccountData other = obj as DetectedCompromisedAccountData;
                if (other == null)
                {
                    result = false;
                }
                else if ((AddedTime == other.AddedTime) && (ModifiedTime == other.ModifiedTime) && (CheckGroup == other.CheckGroup) && (Login == other.Login) && (LoginHash.SequenceEqual(other.LoginHash)) && (FoundBreaches.SequenceEqual(other.FoundBreaches)) && (LoginType == other.LoginType))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Keeps both records alive until the last native field read in the comparison is done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
