/*
 * Starts crypto container creation through the native file encryption facade and handles native
 * requests to show the creation window. CreateCryptoContainer encrypts the password with the
 * password-crypt service and passes it to the facade together with the current user name, the
 * sources and the destination. It wraps the returned native session so the controller can poll and
 * cancel it. Window requests reach ShowCreateCryptoArchiveWindow only after Subscribe has attached
 * the handler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Eka.FileEncryption;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public class CryptoContainerService
    {
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("EncryptedArchive");

        private readonly CryptoArchiveEventsSubscription _cryptoArchiveEvents;
        private readonly IFileEncryptionFacade _fileEncryptionFacade;
        private readonly EncryptionViewLauncher _encryptionViewLauncher;
        private readonly IPasswordCrypt _passwordCrypt;

        public CryptoContainerService(
            CryptoArchiveEventsSubscription cryptoArchiveEvents,
            IFileEncryptionFacade fileEncryptionFacade,
            EncryptionViewLauncher encryptionViewLauncher,
            IPasswordCrypt passwordCrypt)
        {
            Guard.ArgumentIsNotNull(cryptoArchiveEvents);
            Guard.ArgumentIsNotNull(fileEncryptionFacade);
            Guard.ArgumentIsNotNull(encryptionViewLauncher);
            Guard.ArgumentIsNotNull(passwordCrypt);

            _cryptoArchiveEvents = cryptoArchiveEvents;
            _fileEncryptionFacade = fileEncryptionFacade;
            _encryptionViewLauncher = encryptionViewLauncher;
            _passwordCrypt = passwordCrypt;
        }

        /// <summary>
        /// Each call adds one more handler to the event. After repeated calls, a single request
        /// launches the window once per call.
        /// </summary>
        public void Subscribe()
        {
            _cryptoArchiveEvents.OnShowCreateCryptoArchiveWindowEvent += ShowCreateCryptoArchiveWindow;
        }

        public CryptoContainerSession CreateCryptoContainer(SecureString containerPassword, IList<string> sourcesPath, string destinationPath)
        {
            Guard.ArgumentIsNotNull(containerPassword);
            Guard.ArgumentIsNotNull(sourcesPath);
            Guard.ArgumentIsNotNullOrEmpty(destinationPath);

            var username = Environment.UserName;

            Trace.TraceInformation($"CreateCryptoContainer requested. " +
                                   $"Username='{username}'; " +
                                   $"DestinationPath='{destinationPath}'; " +
                                   $"Sources='{string.Join("|", sourcesPath)}';")
            ;
            // The facade receives only the value returned by EncryptString, never the SecureString
            // itself.
            var encryptedContainerPassword = _passwordCrypt.EncryptString(containerPassword);

            var result = _fileEncryptionFacade.CreateCryptoContainer(
                username,
                encryptedContainerPassword,
                sourcesPath,
                destinationPath,
                out var session)
            ;

            // Any code other than sOk yields null, which the controller treats as a failed start.
            if (result != ResultCode.sOk)
            {
                Trace.TraceError($"CreateCryptoContainer failed with result {result}");
                return null;
            }

            return new CryptoContainerSession(session);
        }

        private void ShowCreateCryptoArchiveWindow(IList<string> sourcePaths, PasswordComplexitySettings passwordComplexitySettings)
        {
            Trace.TraceInformation("ShowCreateCryptoArchiveWindow requested");

            // An empty source list is logged and dropped, so no window opens.
            if (sourcePaths.None())
            {
                Trace.TraceError("ShowCreateCryptoArchiveWindow failed. sourcesPaths list is empty");
                return;
            }

            // The window is shown from a separate task, so the event handler returns without
            // waiting for it. Exceptions thrown inside that task are not observed here.
            Task.Factory.StartNew(() => _encryptionViewLauncher.ShowCryptoContainerWindow(sourcePaths, passwordComplexitySettings));
        }
    }
}
