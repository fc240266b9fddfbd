/*
 * Holds the account and password that a task will run under and validates them for a credentials
 * page. The constructor fills an empty account with the current Windows user name. IsAccountValid
 * first flags empty fields, then asks the account-info provider to check the pair, maps its result
 * codes onto IsLoginValid and IsPasswordValid, and raises change notices only when a flag moved.
 * GetCredentialsCommandResult turns that state into a page result, and OnCredentialChanged resets
 * both flags to valid.
 */
using System.Security.Principal;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Cached;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Views.Credentials;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel
{
    public sealed class AvzCredentialsViewModel : CredentialsViewModelBase
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("PrivacyProtection");
        private readonly IUserAccountInfoProvider _userAccountInfoProvider;

        /// <summary>
        /// Starts true so a fresh form shows no error before any check has run.
        /// </summary>
        public bool IsLoginValid
        {
            get;
            private set;
        } = true;

        public bool IsPasswordValid
        {
            get;
            private set;
        } = true;

        public AvzCredentialsViewModel(IPasswordCrypt passwordEncryptor, TaskRunAs runAs, IUserAccountInfoProvider userAccountInfoProvider) : base(passwordEncryptor)
        {
            TaskRunAs = Guard.EnsureArgumentIsNotNull(runAs);
            _userAccountInfoProvider = Guard.EnsureArgumentIsNotNull(userAccountInfoProvider);

            if (string.IsNullOrEmpty(TaskRunAs.account))
            {
                // The using block disposes the identity once its name has been read.
                using ( WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent() )
                {
                    TaskRunAs.account = windowsIdentity.Name;
                }
            }
        }

        /// <summary>
        /// RunAs returns the same TaskRunAs instance that the account check reads.
        /// </summary>
        public TaskRunAs RunAs => TaskRunAs;

        public bool IsAccountValid()
        {
            // Each empty field is flagged and notified here, because the early return below skips
            // the later change comparison and its notice.
            if (IsPasswordEmpty)
            {
                IsPasswordValid = false;
                RaisePropertyChanged(nameof(IsPasswordValid));
            }
            if (IsLoginEmpty)
            {
                IsLoginValid = false;
                RaisePropertyChanged(nameof(IsLoginValid));
            }

            if (IsLoginEmpty || IsPasswordEmpty)
                return false;

            // Reached only when both login and password are filled.
            ResultCode userAccountInfoResult = _userAccountInfoProvider.CheckUserAccount( TaskRunAs.account, TaskRunAs.password);

            // A non-success code is only traced; the mapping below decides what it means for each
            // field.
            if ( userAccountInfoResult != ResultCode.sOk )
            {
                _tracer.TraceInformation($"CheckUserAccount return {userAccountInfoResult} for user {TaskRunAs.account}" );
            }

            // The snapshot lets the code raise notices only if some flag actually changed.
            bool isOldIsPasswordEmpty = IsPasswordEmpty;
            bool isOldIsPasswordValid = IsPasswordValid;
            bool isOldIsLoginEmpty = IsLoginEmpty;
            bool isOldIsLoginValid = IsLoginValid;

            // Example: NoSuchUser gives login false and forces password true, so only the login
            // field shows an error; InvalidPassword or EmptyPassword gives login true and password
            // false. Any other code, success or not, leaves both flags valid.
            IsLoginValid = (userAccountInfoResult != ResultCode.AvpmainerrUserAccountNoSuchUser);

            if (IsLoginValid)
            {
                IsPasswordValid = userAccountInfoResult != ResultCode.AvpmainerrUserAccountInvalidPassword
                                 && userAccountInfoResult != ResultCode.AvpmainerrUserAccountEmptyPassword;
            }
            else
            {
                IsPasswordValid = true;
            }

            if (isOldIsPasswordEmpty != IsPasswordEmpty || isOldIsPasswordValid != IsPasswordValid || isOldIsLoginEmpty != IsLoginEmpty 
                || isOldIsLoginValid != IsLoginValid)
            {
                RaiseAllValidationPropertyChanged();
            }

            return IsLoginValid && IsPasswordValid;
        }

        public AvzPageCommandResult GetCredentialsCommandResult()
        {
            // A login error already recorded or an empty login short-circuits here without a new
            // account check. Otherwise the full check runs, and a failure at that point is
            // reported against the field that the check flagged.
            if (!IsLoginValid || IsLoginEmpty)
            {
                // Returns without calling the provider, so a login error already recorded stays
                // until OnCredentialChanged clears it.
                return AvzPageCommandResult.LoginError;
            }
            else if (!IsAccountValid())
            {
                // IsLoginValid tells which field failed: NoSuchUser yields LoginError, while an
                // empty, invalid or rejected password with a valid login yields PasswordError.
                return IsLoginValid ? AvzPageCommandResult.PasswordError : AvzPageCommandResult.LoginError;
            }
            else
            {
                return AvzPageCommandResult.Success;
            }
        }

        protected override void OnCredentialChanged()
        {
            // Clearing both flags removes errors from an earlier check once the credentials
            // change.
            IsLoginValid = true;
            IsPasswordValid = true;
            RaiseAllValidationPropertyChanged();
        }

        private void RaiseAllValidationPropertyChanged()
        {
            RaisePropertyChanged(nameof(IsLoginValid));
            RaisePropertyChanged(nameof(IsPasswordValid));
        }
    }
}
