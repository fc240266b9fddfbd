/*
 * Backs the dialog that converts one legacy vault. It shows the vault's name, starts the
 * conversion on command, tracks the percentage done and closes when that vault's conversion
 * finishes or fails. Progress, completion and failure arrive as CryptoDiskEvents that carry a
 * path, so each handler checks for this exact vault path before acting. If the watcher already
 * reports a conversion for the path, the dialog opens in progress mode and offers no convert
 * command. The view is told to close through ShouldCloseWindowFlag.
 */
using System.IO;
using System.Security;
using System.Windows.Input;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Encryption.Services.Specification;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public class LegacyVaultConversionDialogViewModel : BaseViewModel
    {
        private readonly EncryptionService _service;
        private readonly CryptoDiskEvents _subscription;
        private readonly SecureString _vaultPassword;
        private readonly LegacyVaultConversionWatcher _legacyVaultConversionWatcher;
        private readonly string _vaultFullPath;

        private bool _isConversionInProgress;
        private uint _conversionProgress;
        private bool _shouldCloseWindowFlag;

        public LegacyVaultConversionDialogViewModel(
            EncryptionService service,
            CryptoDiskEvents subscription,
            string vaultPath,
            SecureString vaultPassword,
            VaultOperationErrorProcessor vaultOperationErrorProcessor,
            LegacyVaultConversionWatcher legacyVaultConversionWatcher)
        {
            Guard.ArgumentIsNotNull(service, null, nameof(service));
            Guard.ArgumentIsNotNull(subscription, null, nameof(subscription));
            Guard.ArgumentIsNotNull(vaultPath, null, nameof(vaultPath));
            Guard.ArgumentIsNotNull(vaultPassword, null, nameof(vaultPassword));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, null, nameof(vaultOperationErrorProcessor));
            Guard.ArgumentIsNotNull(legacyVaultConversionWatcher, null, nameof(legacyVaultConversionWatcher));

            _service = service;
            _subscription = subscription;
            _vaultPassword = vaultPassword;
            _legacyVaultConversionWatcher = legacyVaultConversionWatcher;
            _vaultFullPath = vaultPath;

            // VaultName is the file name with its extension dropped; for example, a path ending in
            // Data.vault gives Data.
            var vaultName = LongPathFile.GetFileName(_vaultFullPath);
            VaultName = Path.GetFileNameWithoutExtension(vaultName);

            // The subscription happens before the watcher check, so progress from a conversion
            // that is already running is picked up from here on.
            SubsribeToCryptoDiskEvents(_subscription);

            if (legacyVaultConversionWatcher.IsVaultConversionInProgress(vaultPath))
            {
                // ConvertVaultCommand stays null in this branch, so no second conversion can be
                // started from this dialog.
                IsConversionInProgress = true;
            }
            else
            {
                ConvertVaultCommand = new DelegateCommand(
                    () =>
                        {
                            IsConversionInProgress = true;
                            // The watcher's wait-for-completion-and-unlock is registered before
                            // TryConvertVault is called, and it is withdrawn again below if the
                            // call fails.
                            _legacyVaultConversionWatcher.WaitConversionCompleteAndUnlockVault(
                                _vaultFullPath,
                                _vaultPassword);

                            if (!_service.TryConvertVault(
                                    _vaultFullPath,
                                    _vaultPassword,
                                    out var conversionResult))
                            {
                                // A failed start cancels the pending wait, reports the result
                                // through the error processor and then closes the dialog.
                                _legacyVaultConversionWatcher.CancelWaitConversionCompletion(_vaultFullPath);
                                vaultOperationErrorProcessor.ShowConvertVaultErrorDialog(vaultPath, conversionResult);
                                ShouldCloseWindowFlag = true;
                            }
                        });
            }

            CancelCommand = new DelegateCommand(() => ShouldCloseWindowFlag = true);
        }

        public bool ShouldCloseWindowFlag
        {
            get => _shouldCloseWindowFlag;
            set
            {
                _shouldCloseWindowFlag = value;
                RaisePropertyChanged(nameof(ShouldCloseWindowFlag));
            }
        }

        public bool IsConversionInProgress
        {
            get => _isConversionInProgress;
            private set
            {
                _isConversionInProgress = value;
                RaisePropertyChanged(nameof(IsConversionInProgress));
            }
        }

        public uint ConversionProgress
        {
            get => _conversionProgress;
            private set
            {
                _conversionProgress = value;
                RaisePropertyChanged(nameof(ConversionProgress));
            }
        }

        public string VaultName { get; private set; }

        public ICommand ConvertVaultCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Each handler is wrapped by WeakEventHandler.Wrap and given a callback that removes the
        /// wrapper from the same event it was added to.
        /// </summary>
        private void SubsribeToCryptoDiskEvents(CryptoDiskEvents cryptoDiskEvents)
        {
            cryptoDiskEvents.OnCryptoDiskProgressEvent
                += WeakEventHandler.Wrap<CryptoDiskProgressEventArgs>(
                    OnCryptoDiskProgressEvent,
                    handler => cryptoDiskEvents.OnCryptoDiskProgressEvent -= handler);

            cryptoDiskEvents.OnCryptoDiskConvertedEvent
                += WeakEventHandler.Wrap<string>(
                    OnCryptoDiskConvertedEvent,
                    handler => cryptoDiskEvents.OnCryptoDiskConvertedEvent -= handler);

            cryptoDiskEvents.OnCryptoDiskFailedEvent
                += WeakEventHandler.Wrap<CryptoDiskFailedEventArgs>(
                    OnCryptoDiskFailedEvent,
                    handler => cryptoDiskEvents.OnCryptoDiskFailedEvent -= handler);
        }

        private void OnCryptoDiskProgressEvent(
            object sender,
            DataEventArgs<CryptoDiskProgressEventArgs> args)
        {
            // Only conversion progress for this exact vault path updates the bar. Events for other
            // vaults or operations are ignored.
            if (args.Value.OperationType == OperationType.ConvertLegacyCryptoDisk
                && IsThisVault(args.Value.Path))
            {
                ConversionProgress = args.Value.Percent;
            }
        }

        /// <summary>
        /// string.Equals compares ordinally and case-sensitively, so a path that differs only in
        /// letter case or separator form counts as another vault.
        /// </summary>
        private bool IsThisVault(string path) => string.Equals(path, _vaultFullPath);

        /// <summary>
        /// The converted event carries only a path and no operation type, so any completion
        /// reported for this path closes the dialog.
        /// </summary>
        private void OnCryptoDiskConvertedEvent(object sender, DataEventArgs<string> args)
        {
            if (IsThisVault(args.Value))
            {
                ShouldCloseWindowFlag = true;
            }
        }

        private void OnCryptoDiskFailedEvent(
            object sender,
            DataEventArgs<CryptoDiskFailedEventArgs> args)
        {
            // Only a conversion failure of this vault closes the dialog. Failures of other
            // operations are ignored.
            if (IsThisVault(args.Value.Path)
                && args.Value.OperationType == OperationType.ConvertLegacyCryptoDisk)
            {
                ShouldCloseWindowFlag = true;
            }
        }
    }
}
