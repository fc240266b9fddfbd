/*
 * Asks the user for a storage password. It shows a dialog on the UI thread and blocks the calling
 * thread until the dialog's callback fills in the action.
 */
using System.Collections.Generic;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Backup.Services.Storages
{
    public sealed class StoragePasswordRequestDecider
    {
        private readonly IBackupViewNavigator _backupNavigator;
        private readonly IPasswordCrypt _passwordCrypt; 

        public StoragePasswordRequestDecider(IBackupViewNavigator backupNavigator, IPasswordCrypt passwordCrypt)
        {
            _backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);
            _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt);
        }

        /// <summary>
        /// The result is always Decided once the callback runs; whether the user confirmed is
        /// carried in action.Ok, not in the return value.
        /// </summary>
        public RequestResult HandleStoragePasswordRequest(AskStoragePassword action)
        {
            Guard.ArgumentIsNotNull(action);

            var taskCompletionSource = new TaskCompletionSource<RequestResult>();

            Executers.InUiAsync(() =>
                _backupNavigator.ShowAskStoragePasswordDialog(action.Name,
                    (SecureString password, bool shouldApply) =>
                    {
                        // A null password leaves action.Password untouched; otherwise the old
                        // bytes are cleared so the encrypted password is not appended to them.
                        if (password != null)
                        {
                            action.Password.Clear();
                            action.Password.AddRange(_passwordCrypt.EncryptBinary(password));
                        }

                        action.Ok = shouldApply;
                        // This releases the thread blocked on Task.Result; a TaskCompletionSource
                        // result can be set only once, so a second call of this callback would
                        // throw.
                        taskCompletionSource.SetResult(RequestResult.Decided);
                    }));

            // The calling thread waits here until the dialog callback has run.
            return taskCompletionSource.Task.Result;
        }
    }
}
