using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 2439321331u)]
    public partial class UserAccountCompromisedOnMultipleSitesDetectedDuringLoggingInNotification : UserAccountCompromisedOnMultipleSitesNotification, IUnknownStruct
    {
        /// <summary>
        /// Returns the same address as the base getter, typed as the derived native struct.
        /// </summary>
        internal new unsafe bl.user_accounts_check.UserAccountCompromisedOnMultipleSitesDetectedDuringLoggingInNotification* GetUserAccountCompromisedOnMultipleSitesPointer()
        {
            return (bl.user_accounts_check.UserAccountCompromisedOnMultipleSitesDetectedDuringLoggingInNotification*)GetNativeValue();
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
                UserAccountCompromisedOnMultipleSitesDetectedDuringLoggingInNotification other = obj as UserAccountCompromisedOnMultipleSitesDetectedDuringLoggingInNotification;
                if (other == null)
                {
                    result = false;
                }
                else
                {
                    // After the exact-type check, equality uses only the fields the base
                    // notification compares.
                    result = base.Equals(other);
                }
            }
            // Keeps both objects alive through the native reads inside the base comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
