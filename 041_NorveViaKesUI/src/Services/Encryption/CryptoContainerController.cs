/*
 * Drives one crypto container creation for the UI. CreateCryptoContainer asks
 * CryptoContainerService to start it and, on success, stores the session and starts a 250 ms
 * timer. Each OnTimer tick polls that session, keeps the latest statistics and raises
 * StatisticsChanged. Once the status leaves InProgress, the tick stops the timer and clears the
 * session. CancelCryptoContainerCreation clears the same session field, and
 * OpenCryptoContainerFolder uses the destination path remembered when creation started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.Platform.NativeInterop.Encryption.FileEncryption.CryptoContainer;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public class CryptoContainerController
    {
        /// <summary>
        /// Non-null only while a creation is being polled. OnTimer and the cancel method copy it to
        /// a local first, so the null check and the later calls use the same reference even if the
        /// field is cleared in between.
        /// </summary>
        private CryptoContainerSession _cryptoContainerSession;
        private CryptoContainerStatistics _cryptoContainerStatistics;
        /// <summary>
        /// Set only after a successful start. It is kept after completion or cancellation, so the
        /// folder can still be opened afterwards.
        /// </summary>
        private string _cryptoContainerDestinationPath;

        private readonly ITimer _cryptoContainerSessionRefreshTimer;
        private readonly IList<string> _sourcesPath;
        private readonly CryptoContainerService _cryptoContainerService;
        private readonly IExplorerLauncher _explorerLauncher;

        protected static readonly ComponentTracer Trace = ComponentTracer.Get("EncryptedArchive");
        /// <summary>
        /// Starts with an empty handler, so Invoke can be called without a null check.
        /// </summary>
        public event Action<CryptoContainerStatistics> StatisticsChanged = s => { };

        public CryptoContainerController(IList<string> sourcesPath,
                                         CryptoContainerService cryptoContainerService,
                                         IExplorerLauncher explorerLauncher)
        {
            Guard.ArgumentIsNotNull(sourcesPath);
            Guard.ArgumentIsNotNull(cryptoContainerService);
            Guard.ArgumentIsNotNull(explorerLauncher);

            _sourcesPath = sourcesPath; 
            _explorerLauncher = explorerLauncher;

            _cryptoContainerStatistics = new CryptoContainerStatistics();
            _cryptoContainerService = cryptoContainerService;

            _cryptoContainerSessionRefreshTimer = TimerFactory.CreateOnTp(
                OnTimer,
                TimeSpan.FromMilliseconds(250),
                TimerOptions.None,
                null)
            ;
        }

        public CryptoContainerStatistics GetCurrentStatistics()
        {
            return _cryptoContainerStatistics;
        }

        public bool CreateCryptoContainer(string destinationPath, SecureString password)
        {
            Guard.ArgumentIsNotNull(destinationPath);
            Guard.ArgumentIsNotNull(password);

            var session = _cryptoContainerService.CreateCryptoContainer(password, _sourcesPath, destinationPath);

            // On failure no field changes, so a destination path from an earlier start stays
            // available to OpenCryptoContainerFolder.
            if (session != null)
            {
                Trace.TraceInformation($"CryptoContainer creation started");

                _cryptoContainerDestinationPath = destinationPath;
                _cryptoContainerSession = session;
                _cryptoContainerSessionRefreshTimer.Start();

                return true;
            }
            Trace.TraceError("CryptoContainer creation failed");

            return false;
        }

        public bool CancelCryptoContainerCreation()
        {
            Trace.TraceInformation("Cancelling CryptoContainer creation");

            var session = _cryptoContainerSession;
            // Returns true only if a session exists and the native cancel reports success. Polling
            // then ends and the session is dropped.
            if (session != null && session.Cancel())
            {
                Trace.TraceInformation("CryptoContainer creation cancelled");

                _cryptoContainerSessionRefreshTimer.Stop();
                _cryptoContainerSession = null;
                return true;
            }
            Trace.TraceWarning("Cancelling CryptoContainer failed. CryptoContainerSession is not running");
            return false;
        }

        public void OpenCryptoContainerFolder()
        {
            Trace.TraceInformation("Opening CryptoContainer folder");

            // Checks that the file itself exists, so nothing opens when a cancelled or failed
            // creation left no file at the path.
            if (_cryptoContainerDestinationPath != null && File.Exists(_cryptoContainerDestinationPath))
            {
                _explorerLauncher.OpenWithFocusOnFile(_cryptoContainerDestinationPath);

                Trace.TraceInformation($"CryptoContainer folder opened on path {_cryptoContainerDestinationPath}");
            }
            else
            {
                Trace.TraceError("CryptoContainer folder opening failed. CryptoContainer file is not created");
            }
        }

        private void OnTimer()
        {
            var cryptoContainerSession = _cryptoContainerSession;

            if (cryptoContainerSession != null)
            {
                var currentStatistics = cryptoContainerSession.GetStatistics();

                // Any status other than InProgress ends polling. The final statistics are still
                // stored and raised below, so listeners see the outcome.
                if (currentStatistics.EncryptionStatus != CryptoContainerStatus.InProgress)
                {
                    Trace.TraceInformation($"CryptoContainer creation completed. " +
                                           $"EncryptionStatus '{currentStatistics.EncryptionStatus}'; " +
                                           $"LastError '{currentStatistics.EncryptionError}';");

                    _cryptoContainerSessionRefreshTimer.Stop();
                    _cryptoContainerSession = null;
                }

                _cryptoContainerStatistics = currentStatistics;
                StatisticsChanged.Invoke(currentStatistics);
            }
            else
            {
                // A tick with no session, for example after cancellation cleared it, only stops
                // the timer.
                _cryptoContainerSessionRefreshTimer.Stop();
            }
        }
    }
}
