/*
 * Answers a native request for a storage password by showing a dialog on the UI thread and writing
 * the user's answer back into the request. HandleStoragePasswordRequest blocks its caller until
 * the dialog callback completes a TaskCompletionSource. The password is re-encrypted through
 * IPasswordCrypt before it is copied into the request.
 */
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.ViewModel.Storages;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Pure.RestoreTool.Services
{
    /// <summary>
    /// Proccess and decides how to ask password.
    /// Invocated from native task cycle.
    /// </summary>
    [RegisterType]
    public sealed class StoragePasswordRequestDecider
    {
        private readonly IBackupViewLauncher _viewLauncher;
        private readonly IPasswordCrypt _passwordCrypt;

        public StoragePasswordRequestDecider(IBackupViewLauncher viewLauncher,
            IPasswordCrypt passwordCrypt)
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            _passwordCrypt = Guard.EnsureArgumentIsNotNull(passwordCrypt, null, nameof(passwordCrypt));
        }

        public RequestResult HandleStoragePasswordRequest(AskStoragePassword action)
        {
            Guard.ArgumentIsNotNull(action, null, nameof(action));

            // Completed only inside the dialog callback, so that callback is the one point that
            // releases the waiting caller.
            var ts = new TaskCompletionSource<RequestResult>();
            Executers.InUiAsync(() => _viewLauncher.ShowAskStoragePasswordDialog(action.Name,
                (password, shouldApply) =>
                {
                    // When the callback gives no password, the request's existing Password bytes
                    // are left untouched, but Ok is still set.
                    if (password != null)
                    {
                        action.Password.Clear();
                        action.Password.AddRange(_passwordCrypt.EncryptBinary(password));
                    }

                    action.Ok = shouldApply;
                    ts.SetResult(RequestResult.Decided);
                }));

            // Blocks the calling thread until the UI dialog has answered; the result is always
            // Decided.
            return ts.Task.Result;
        }
    }
}
