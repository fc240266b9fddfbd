/*
 * Holds display data for the dialog shown after a vault operation fails: the operation type, the
 * result code, and a vault name and path that are never null. The close command only sets a flag,
 * which the view watches in order to close.
 */
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Mvvm;
using System.IO;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Encryption.ViewModel
{
    public sealed class VaultOperationErrorDialogViewModel : BaseViewModel
    {
        public VaultOperationErrorDialogViewModel(string vaultPath, VaultOperationType operationType, VaultOperationResult resultCode)
        {
            OperationType = operationType;
            ResultCode = resultCode;

            // A name is derived only from a valid path. For example, "…\Docs.ext" gives "Docs".
            if (LongPathFile.IsPathValid(vaultPath))
            {
                string fileName = LongPathFile.GetFileName(vaultPath);
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    VaultName = Path.GetFileNameWithoutExtension(fileName);
                }
            }

            // An invalid path or a blank file name makes the raw path the displayed name, and a
            // null path gives empty strings for both.
            VaultName = VaultName ?? vaultPath ?? string.Empty;
            VaultPath = vaultPath ?? string.Empty;

            // Closing is left to the view, which reacts to ShouldCloseWindowFlag changing.
            CloseCommand = new DelegateCommand(() => ShouldCloseWindowFlag = true);
        }

        public ICommand CloseCommand { get; private set; }

        public VaultOperationType OperationType { get; private set; }

        public VaultOperationResult ResultCode { get; private set; }

        public string VaultName { get; private set; }

        public string VaultPath { get; private set; }

        public bool ShouldCloseWindowFlag
        {
            get => _shouldCloseWindowFlag;
            set
            {
                _shouldCloseWindowFlag = value;
                RaisePropertyChanged(nameof(ShouldCloseWindowFlag));
            }
        }

        private bool _shouldCloseWindowFlag;
    }
}
