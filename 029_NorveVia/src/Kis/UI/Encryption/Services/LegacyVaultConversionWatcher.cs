using System;
using System.Collections.Generic;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Encryption.Services
{
    /// <summary>
    /// Watches legacy vault conversions: a vault whose conversion was started through
    /// <see cref="WaitConversionCompleteAndUnlockVault"/> is unlocked with the given password once the
    /// crypto manager reports it converted; a failed conversion drops the wait.
    /// </summary>
    public sealed class LegacyVaultConversionWatcher
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Encryption");

        private readonly object _sync = new object();
        private readonly Dictionary<string, SecureString> _waitingVaults = new Dictionary<string, SecureString>(StringComparer.Ordinal);
        private readonly EncryptionService _encryptionService;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;

        public LegacyVaultConversionWatcher(
            EncryptionService encryptionService,
            CryptoDiskEvents cryptoDiskEvents,
            VaultOperationErrorProcessor vaultOperationErrorProcessor)
        {
            Guard.ArgumentIsNotNull(encryptionService, nameof(encryptionService));
            Guard.ArgumentIsNotNull(cryptoDiskEvents, nameof(cryptoDiskEvents));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, nameof(vaultOperationErrorProcessor));

            _encryptionService = encryptionService;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;

            cryptoDiskEvents.OnCryptoDiskConvertedEvent += OnCryptoDiskConverted;
            cryptoDiskEvents.OnCryptoDiskFailedEvent += OnCryptoDiskFailed;
        }

        public bool IsVaultConversionInProgress(string vaultPath)
        {
            lock (_sync)
            {
                if (_waitingVaults.ContainsKey(vaultPath))
                    return true;
            }

            return _encryptionService.GetVault(vaultPath)?.CurrentOperation == OperationType.ConvertLegacyCryptoDisk;
        }

        public void WaitConversionCompleteAndUnlockVault(string vaultPath, SecureString vaultPassword)
        {
            Guard.ArgumentIsNotNullOrEmpty(vaultPath, "vaultPath must not be null or empty", nameof(vaultPath));
            Guard.ArgumentIsNotNull(vaultPassword, nameof(vaultPassword));

            lock (_sync)
            {
                RemoveWait(vaultPath);
                _waitingVaults.Add(vaultPath, vaultPassword.Copy());
            }
        }

        public void CancelWaitConversionCompletion(string vaultPath)
        {
            lock (_sync)
            {
                RemoveWait(vaultPath);
            }
        }

        private void OnCryptoDiskConverted(object sender, DataEventArgs<string> args)
        {
            var vaultPath = args.Value;
            SecureString password;
            lock (_sync)
            {
                if (vaultPath == null || !_waitingVaults.TryGetValue(vaultPath, out password))
                    return;
                _waitingVaults.Remove(vaultPath);
            }

            using (password)
            {
                Tracer.TraceInformation($"{nameof(LegacyVaultConversionWatcher)}: vault converted, unlocking it");
                if (!_encryptionService.TryUnlockVault(vaultPath, password, out var result))
                    _vaultOperationErrorProcessor.ShowUnlockVaultErrorDialog(vaultPath, result);
            }
        }

        private void OnCryptoDiskFailed(object sender, DataEventArgs<CryptoDiskFailedEventArgs> args)
        {
            if (args.Value == null || args.Value.OperationType != OperationType.ConvertLegacyCryptoDisk)
                return;

            lock (_sync)
            {
                RemoveWait(args.Value.Path);
            }
        }

        private void RemoveWait(string vaultPath)
        {
            if (vaultPath != null && _waitingVaults.TryGetValue(vaultPath, out var password))
            {
                _waitingVaults.Remove(vaultPath);
                password.Dispose();
            }
        }
    }
}
