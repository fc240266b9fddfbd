/*
 * Imports settings from one file, using a password the user enters. The import command sets a busy
 * flag, runs the facade call on a worker task and passes the ResultCode to FinishImport. A
 * wrong-password result leaves the object open and marks the password invalid; any other result,
 * including a failure, confirms it.
 */
using System;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Platform.UI.Settings.ViewModel.SettingsControl
{
    public sealed class ImportSettingsPwdConfirmationObject : ConfirmationObject
    {
        public ImportSettingsPwdConfirmationObject(ISettingsControlFacade settingsControlFacade, string settingsFilePath)
        {
            _settingsControlFacade = settingsControlFacade.EnsureArgumentIsNotNull();
            _settingsFilePath = settingsFilePath.EnsureArgumentIsNotNullOrWhiteSpace();
            // The predicate reads IsImportInProgress, so the command reports it cannot run while
            // an import is underway.
            _importSettingsCommand = new ObservableCommand(OnImportSettings, () => !IsImportInProgress);
            // The password starts empty and is read by the facade call when the import runs.
            Password = new SecureString();
        }

        public ICommand ImportSettingsCommand => _importSettingsCommand;

        public bool IsImportInProgress
        {
            get => _isImportInProgress;
            set => SetProperty(ref _isImportInProgress, value);
        }

        public bool IsPasswordInvalid
        {
            get => _isPasswordInvalid;
            set => SetProperty(ref _isPasswordInvalid, value);
        }

        public ResultCode ImportSettingsResult { get; private set; }

        public SecureString Password { get; set; }

        private void OnImportSettings()
        {
            // The flag is raised before the task starts, so the command is already blocked when
            // the work begins.
            IsImportInProgress = true;
            // The facade call runs off the calling thread, and its result is handed to
            // FinishImport.
            Task.Run(ImportSettings).ContinueOnUi(FinishImport);
        }

        private void FinishImport(ResultCode result)
        {
            IsImportInProgress = false;
            // The result is stored before the branch, so it can be read even after a
            // wrong-password attempt.
            ImportSettingsResult = result;

            // Only eWrongPassword skips Confirm; for example, eFail from a thrown exception still
            // confirms.
            if (result == ResultCode.eWrongPassword)
            {
                IsPasswordInvalid = true;
                return;
            }
            Confirm();
        }

        private ResultCode ImportSettings()
        {
            try
            {
                return _settingsControlFacade.ImportSettingsFromFile(_settingsFilePath, Password);
            }
            catch (Exception exception)
            {
                // Any exception is logged and turned into eFail, so FinishImport always gets a
                // ResultCode.
                Tracer.TraceError($"Failed to import settings from file {_settingsFilePath}: {exception}");
                return ResultCode.eFail;
            }
        }

        private readonly ObservableCommand _importSettingsCommand;
        private readonly ISettingsControlFacade _settingsControlFacade;
        private readonly string _settingsFilePath;
        private bool _isImportInProgress;
        private bool _isPasswordInvalid;
    }
}
