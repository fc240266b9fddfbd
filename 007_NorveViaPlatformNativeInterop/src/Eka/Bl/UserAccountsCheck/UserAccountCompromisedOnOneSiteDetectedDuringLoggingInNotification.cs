using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 2327437524u)]
    public partial class UserAccountCompromisedOnOneSiteDetectedDuringLoggingInNotification : UserAccountCompromisedOnOneSiteNotification, IUnknownStruct
    {
        /// <summary>
        /// Hides the base pointer getter with the derived native type; the address is the same.
        /// </summary>
        internal new unsafe bl.user_accounts_check.UserAccountCompromisedOnOneSiteDetectedDuringLoggingInNotification* GetUserAccountCompromisedOnOneSitePointer()
        {
            return (bl.user_accounts_check.UserAccountCompromisedOnOneSiteDetectedDuringLoggingInNotification*)GetNativeValue();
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
                UserAccountCompromisedOnOneSiteDetectedDuringLoggingInNotification other = obj as UserAccountCompromisedOnOneSiteDetectedDuringLoggingInNotification;
                if (other == null)
                {
                    result = false;
                }
                else
                {
                    // The type check above makes a base notification never equal this derived one,
                    // but the fields compared are only those of the base.
                    result = base.Equals(other);
                }
            }
            // Keeps both objects alive through the base comparison, which reads native fields.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
