/*
 * Dialog data for a failed vault operation. The vault name is the file name without its extension
 * when the path is valid and contains a file name, and otherwise it is the raw path. CloseCommand
 * sets a bindable flag that the view watches in order to close itself.
 */
using JetBrains.Annotations;
using NorveVia.Pure.RestoreTool.Encryption.Services;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Mvvm;
using System.IO;
using System.Windows.Input;

namespace NorveVia.Pure.RestoreTool.ViewModel
{
    [UsedImplicitly]
    public sealed class VaultOperationErrorDialogViewModel : BaseViewModel
    {
        private bool _shouldCloseWindowFlag;

        public VaultOperationErrorDialogViewModel(
            string vaultPath,
            VaultOperationType operationType,
            VaultOperationResult resultCode)
        {
            OperationType = operationType;
            ResultCode = resultCode;

            // For example, X:\Vaults\Box.vhdx gives Box, while a path that fails validation or
            // ends in a separator keeps VaultName empty at this point.
            if (LongPathFile.IsPathValid(vaultPath, LongPathValidationFlags.None))
            {
                var fileName = LongPathFile.GetFileName(vaultPath);
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    VaultName = Path.GetFileNameWithoutExtension(fileName);
                }
            }

            // An empty result falls back to the full vault path, so the dialog always has some
            // name to show.
            VaultName = string.IsNullOrEmpty(VaultName) ? vaultPath : VaultName;

            VaultPath = vaultPath;

            CloseCommand = new DelegateCommand(() => ShouldCloseWindowFlag = true);
        }

        public ICommand CloseCommand { get; }

        public VaultOperationType OperationType { get; }

        public VaultOperationResult ResultCode { get; }

        public string VaultName { get; }

        public string VaultPath { get; }

        public bool ShouldCloseWindowFlag
        {
            get => _shouldCloseWindowFlag;
            // The flag is set through SetProperty so that the bound view can see the change and
            // close its window.
            set => SetProperty(ref _shouldCloseWindowFlag, value);
        }
    }
}
