/*
 * Shows the Windows certificate properties dialog for a certificate passed as raw bytes, on behalf
 * of another process. ShowCertificateProperties starts a new STA thread, which marks itself with
 * the visibility controller, tries to impersonate the user of the given process, and calls
 * CryptUIDlgViewCertificate. The caller gets its result code as soon as the thread starts, not
 * when the dialog closes. Errors on the worker thread go to ExceptionPolicy and are not reported
 * to the caller. QueryInterface always throws and Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core;
using NorveVia.UI.Core.NativeMethods;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Cryptui;
using NorveVia.UI.Framework.NativeMethods.Api.Cryptui.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.Cryptui.Structs;
using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;

namespace NorveVia.Kis.UI.Certificates.Services
{
    /// <summary>
    /// Отвечает за отображение сертификатов.
    ///
    /// ВНИМАНИЕ! Запуск вида сертификата (метод <see cref="ShowInSeparateThread"/>) выполняется: <br/>
    ///     1. В отдельном потоке <br/>
    ///     2. Со статусом <see cref="ApartmentState.STA"/>.<br/>
    /// </summary>
    public sealed class CertificateViewLauncher : ICertificateViewLauncher, IUnknownInterface
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Certificates");

        /// <summary>
        /// Used on the dialog thread to mark it before the dialog opens and to clear the mark
        /// afterwards.
        /// </summary>
        private readonly IThreadDriverVisibilityController _threadDriverVisibilityController;

        public CertificateViewLauncher(IThreadDriverVisibilityController threadVisibilityController)
        {
            _threadDriverVisibilityController = Guard.EnsureArgumentIsNotNull(threadVisibilityController);
        }

        #region Implementation of ICertificateViewLauncher

        /// <summary>
        /// Only a failure while starting the thread reaches the catch. Dialog and impersonation
        /// errors happen later on the worker thread.
        /// </summary>
        public ResultCode ShowCertificateProperties(string title, IList<byte> certificateBody, long pid)
        {
            ResultCode result;

            try
            {
                Trace.TraceInformation("Certificate properties is requested");

                // The calls nest as thread, then impersonation, then dialog, so the impersonated
                // identity applies only on the new thread.
                ShowInSeparateThread(() => ImpersonatedCall((int)pid, () => ShowCertificateSettingsDialog(title, certificateBody)));

                // sOk means the dialog thread was started, not that the dialog succeeded or was
                // closed.
                result = ResultCode.sOk;
            }
            catch (Exception exception)
            {
                ExceptionPolicy.ProcessExceptionInService(exception);
                // Every exception maps to this one fixed failure code, whatever its type.
                result = unchecked((ResultCode)0x80000072);
            }

            return result;
        }

        /// <summary>
        /// Попытаться выполнить действие <paramref name="action"/>
        ///     от имени процесса с PID=<paramref name="pid"/>. <br/>
        /// В случае успеха имперсонации -> результат выполнения <paramref name="action"/>. <br/>
        /// В случае неуспеха имперсонации -> результат выполнения <paramref name="action"/>. <br/>
        /// </summary>
        private static bool ImpersonatedCall(int pid, Func<bool> action)
        {
            IntPtr userToken = IntPtr.Zero;
            const bool defaultValue = false;

            try
            {
                // Once this is non-zero, the finally block below must close it, whichever return
                // path is taken.
                userToken = WindowsTokenService.GetProcessTokenForImpersonation(pid);

                // A zero token means no impersonation. The action still runs under the worker
                // thread's own identity.
                if (userToken == IntPtr.Zero)
                {
                    Trace.TraceWarning($"Could not impersonate to {pid}");
                    return action();
                }

                using (var identity = new WindowsIdentity(userToken))
                {
                    // RunImpersonated switches back to the original identity when the delegate
                    // returns or throws. The raw token is still closed separately in finally.
                    return WindowsIdentity.RunImpersonated(identity.AccessToken, () => action());
                }
            }
            catch (Exception exception)
            {
                ExceptionPolicy.ProcessExceptionInService(exception);
            }
            finally
            {
                if (userToken != IntPtr.Zero)
                {
                    Kernel32Dll.CloseHandle(userToken);
                }
            }

            // Reached only after an exception was caught, for example from the token lookup or
            // from the action itself. The result is then false.
            return defaultValue;
        }

        private void ShowInSeparateThread(Func<bool> showDialog)
        {
            var taskSource = new TaskCompletionSource<bool>();

            void ThreadEntryPoint()
            {
                var result = false;

                try
                {
                    // The mark is set on the new thread itself. The finally block removes it even
                    // when the dialog throws.
                    _threadDriverVisibilityController.SetThreadVisibilty();
                    result = showDialog();
                }
                catch (Exception exception)
                {
                    ExceptionPolicy.ProcessExceptionInService(exception);
                }
                finally
                {
                    _threadDriverVisibilityController.RemoveThreadVisibility();
                }

                taskSource.SetResult(result);
            }

            var thread = new Thread(ThreadEntryPoint);
            // The apartment state can only be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        #endregion

        private static bool ShowCertificateSettingsDialog(string title, IList<byte> certificateBody)
        {
            // These checks run on the worker thread, so whatever they report never reaches the
            // ShowCertificateProperties caller.
            Guard.ArgumentIsNotNull(title);
            Guard.ArgumentIsNotNull(certificateBody);
            Guard.Assert(certificateBody.Any(), "Certificate body is empty");

            Trace.TraceError($"Showing of properties of certificate \"{title}\"");

            User32Dll.MouseEvent(MouseInputFlags.Move, 0, 0, 0, UIntPtr.Zero);

            // X509Certificate2 takes a byte array, and its constructor throws if the bytes are not
            // a complete encoded certificate.
            var body = certificateBody.ToArray();

            var certificate = new X509Certificate2(body);

            var certStruct = new CryptUiViewCertificateStruct
                             {
                                 Title = title,

                                 CertificateContextPointer = certificate.Handle,

                                 Flags = CryptUiViewFlags.CRYPTUI_DISABLE_ADDTOSTORE,
                                 StartPageIndex = 0
                             };

            // Size is filled after the other fields, with Marshal.SizeOf giving the unmanaged size
            // of the struct.
            certStruct.Size = Marshal.SizeOf(certStruct);
            var propertiesChanged = false;

            var failed = CryptuiDll.CryptUIDlgViewCertificate(ref certStruct, ref propertiesChanged);
            // KeepAlive keeps certificate and body reachable until after the native call, so the
            // context behind Handle stays valid while the dialog is open. Only then is the
            // certificate disposed.
            GC.KeepAlive(certificate);
            GC.KeepAlive(body);
            certificate.Dispose();

            if (failed)
            {
                // The error is logged as eight hex digits; for example, 5 prints as 00000005.
                var errorCode = Marshal.GetLastWin32Error();

                Trace.TraceError($"Showing of properties of certificate \"{title}\" failed with error = {errorCode:X8}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// No interface is available through this method; every T throws NotSupportedException.
        /// </summary>
        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
        }
    }
}
