/*
 * Defines two event-argument types for activation. One reports that an activation code is already
 * linked to an account and is built only through two factory methods, which mark the login as
 * intermediate or finished. The other carries an activation result code and an account string.
 */
using System;
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.Activation
{
    public sealed class ActivationCodeAlreadyLinkedToAccountEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves the login unfinished and carries the optional context, which stays null when the
        /// caller omits it.
        /// </summary>
        public static ActivationCodeAlreadyLinkedToAccountEventArgs CreateIntermediateLoginEventArgs(string accountName, bool existsOwnerLicenseActivationCode, ILoginByCodeContext? context = null)
        {
            return new ActivationCodeAlreadyLinkedToAccountEventArgs(accountName)
            {
                ActivationContext = context,
                IsLoginFinished = false,
                IsExistsOwnerLicenseActivationCode = existsOwnerLicenseActivationCode
            };
        }

        /// <summary>
        /// Marks the login finished, forces the owner-licence flag to false and leaves the context
        /// null.
        /// </summary>
        public static ActivationCodeAlreadyLinkedToAccountEventArgs CreateFinishedLoginEventArgs(string accountName)
        {
            return new ActivationCodeAlreadyLinkedToAccountEventArgs(accountName)
            {
                IsLoginFinished = true,
                IsExistsOwnerLicenseActivationCode = false
            };
        }
        
        /// <summary>
        /// Private, so instances come only from the two factories, which set the init properties in
        /// their object initialisers.
        /// </summary>
        private ActivationCodeAlreadyLinkedToAccountEventArgs(string accountName)
        {
            AccountName = accountName;
        }

        public bool IsExistsOwnerLicenseActivationCode { get; init; }

        public string AccountName { get; }

        public ILoginByCodeContext? ActivationContext { get; init; }

        public bool IsLoginFinished { get; init; }
    }

    public sealed class ActivationCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Chains to the two-argument constructor with an empty account, so BrinenoAccount is never
        /// null.
        /// </summary>
        public ActivationCompleteEventArgs(CodeActivationResult resultCode) : this(resultCode, string.Empty)
        {
            ResultCode = resultCode;
        }

        public ActivationCompleteEventArgs(CodeActivationResult resultCode, string brinenoAccount)
        {
            // The guard rejects a null account before any property is assigned.
            brinenoAccount.ArgumentIsNotNull();
            
            ResultCode = resultCode;
            BrinenoAccount = brinenoAccount;
        }

        public CodeActivationResult ResultCode { get; }
        
        public string BrinenoAccount { get; }
    }
}
