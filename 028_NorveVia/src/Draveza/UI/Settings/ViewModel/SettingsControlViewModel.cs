/*
 * Drives the settings-control page, which has commands to reset, export and import product
 * settings. Export and import first raise a file-path interaction request and then call the facade
 * inside a started task. When the call finishes or throws, the code switches back to the UI thread
 * with InUiAsync to clear the busy flag and show any error dialog. Because all three commands
 * share the CanManageSettings predicate, a running export or import disables every one of them.
 * Subclasses can change the facade calls, CanManageSettings and the import-success hook.
 */
using System;
using System.Security;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.ProductFramework.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.SettingsControl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Configurable;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
	[UiEventStatistics(StatisticsFeature = UiStatisticsFeature.Settings)]
	public class SettingsControlViewModel : BaseViewModel
	{
		#region Private Fields

		/// <summary>
		/// These flags are changed only through their setters, so each change raises notifications
		/// and re-queries the commands.
		/// </summary>
		private bool _isImportInProgress;
		private bool _isExportInProgress;

		private readonly DelegateCommand _showResetSettingsWizard;
		private readonly DelegateCommand _exportSettingsCommand;
		private readonly DelegateCommand _importSettingsCommand;

		#endregion

		#region Interaction Requests

		public BrowseFileOrFolderRequest ExportFilePathInteractionRequest { get; } = new BrowseFileOrFolderRequest();
		public BrowseFileOrFolderRequest ImportFilePathInteractionRequest { get; } = new BrowseFileOrFolderRequest();
		public InteractionRequest PasswordNotImportedWarningRequest { get; } = new InteractionRequest();

		public ConfirmationRequest<ExportSettingsPwdConfirmationObject> ExportSettingsPasswordRequest { get; } = new ConfirmationRequest<ExportSettingsPwdConfirmationObject>();
		public ConfirmationRequest<ImportSettingsPwdConfirmationObject> ImportSettingsPasswordRequest { get; } = new ConfirmationRequest<ImportSettingsPwdConfirmationObject>();

		#endregion	

		#region Constructors

		public SettingsControlViewModel(ProductType productType, ISettingsControlFacade settingsControlFacade, IViewNavigator viewNavigator, LicenseWarningViewModelFactory licenseWarningViewModelFactory)
			: base("SettingsControl")
		{
			Guard.ArgumentIsNotNull(licenseWarningViewModelFactory);
			ViewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
			SettingsControlFacade = Guard.EnsureArgumentIsNotNull(settingsControlFacade);

			ProductType = productType;
			
			// The three commands share one CanExecute predicate. CommandManager does not re-query
			// them automatically; UpdateCanManageSettings has to be called.
			_showResetSettingsWizard = new DelegateCommand(ResetSettingsToDefault, () => CanManageSettings);
			_exportSettingsCommand = new DelegateCommand(ExportSettings, () => CanManageSettings);
			_importSettingsCommand = new DelegateCommand(ImportSettings, () => CanManageSettings);

			// Created once, for FeatureId.SettingsControlSettings.
			LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.SettingsControlSettings);
		}

		#endregion

		#region Public Properties

		public ICommand ShowResetSettingsWizard => _showResetSettingsWizard;

		public ICommand ExportSettingsCommand => _exportSettingsCommand;

		public ICommand ImportSettingsCommand => _importSettingsCommand;

		public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

		/// <summary>
		/// False in this class; subclasses may override it.
		/// </summary>
		public virtual bool IsKsvlaAvailable => false;

		public bool IsImportInProgress
		{
			get => _isImportInProgress;
			// The setter raises notifications even when the value is unchanged, and the command
			// states are then re-evaluated from CanManageSettings.
			private set
			{
				_isImportInProgress = value;
				RaisePropertyChanged(nameof(IsImportInProgress));
				UpdateCanManageSettings();
			}
		}
		public bool IsExportInProgress
		{
			get => _isExportInProgress;
			private set
			{
				_isExportInProgress = value;
				RaisePropertyChanged(nameof(IsExportInProgress));
				UpdateCanManageSettings();
			}
		}

		/// <summary>
		/// Because this is virtual, a subclass that adds conditions can call the protected
		/// UpdateCanManageSettings to refresh the bindings and commands when those conditions
		/// change.
		/// </summary>
		public virtual bool CanManageSettings => !IsExportInProgress && !IsImportInProgress;

		/// <summary>
		/// Looked up again from the environment on every read.
		/// </summary>
		public string MyDocumentsFolder => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

		public ProductType ProductType { get; }

		#endregion

		#region Protected Properties

		protected ISettingsControlFacade SettingsControlFacade { get; }

		protected IViewNavigator ViewNavigator { get; }

		#endregion

		#region Protected Methods

		/// <summary>
		/// Must run on the UI thread. This is why the background tasks below change the busy flags
		/// only inside InUiAsync.
		/// </summary>
		protected void UpdateCanManageSettings()
		{
			RaisePropertyChanged(nameof(CanManageSettings));

			_showResetSettingsWizard.RaiseCanExecuteChanged();
			_exportSettingsCommand.RaiseCanExecuteChanged();
			_importSettingsCommand.RaiseCanExecuteChanged();
		}

		protected virtual void OnImportSettingsSucceeded(ResultCode rc) { }

		/// <summary>
		/// The facade is called with null as its second argument; subclasses override this method
		/// to pass something else.
		/// </summary>
		protected virtual void ExportSettings(string filePath)
			=> ExportSettingsToFile(() => SettingsControlFacade.ExportSettingsToFile(filePath, null));

		protected virtual void ImportSettings(string filePath)
			=> ImportSettingsFromFile(() => SettingsControlFacade.ImportSettingsFromFile(filePath, null));

		/// <summary>
		/// Example: the flag is set at once, so all three commands turn off before the task starts.
		/// If the function returns sOk or eOperationCanceled, the flag is cleared and no dialog is
		/// shown; any other code clears the flag and shows the export error dialog.
		/// </summary>
		protected void ExportSettingsToFile(Func<ResultCode> exportToFileFunc)
		{
			IsExportInProgress = true;
			// The task is not awaited, so this method returns at once; failures are seen only
			// through the catch below.
			Task.Factory.StartNew(() =>
			{
				ResultCode result;
				try
				{
					result = exportToFileFunc();
				}
				catch (Exception e)
				{
					// A thrown exception is only traced: no error dialog is shown, and the busy
					// flag is cleared so the commands work again.
					Tracer.TraceInformation($"Exporting product settings failed: {e}");
					InUiAsync(() => IsExportInProgress = false);
					return;
				}
				InUiAsync(() =>
				{
					Tracer.TraceInformation($"Exporting product settings is finished. Result = {result}");
					IsExportInProgress = false;
					// Only exactly Ok counts as success here, unlike import. Any other code
					// except a cancel shows the error dialog.
					if (result != ResultCode.sOk && result != ResultCode.eOperationCanceled)
					{
						ViewNavigator.ShowExportSettingsErrorDialog(result);
					}
				});
			});
		}

		/// <summary>
		/// Example: a result of 1 is non-negative and so reaches OnImportSettingsSucceeded(1),
		/// while a negative code other than eOperationCanceled shows the import error dialog. In
		/// both cases the busy flag is cleared first.
		/// </summary>
		protected void ImportSettingsFromFile(Func<ResultCode> importFromFileFunc)
		{
			IsImportInProgress = true;
			Task.Factory.StartNew(() =>
			{
				ResultCode result;
				try
				{
					result = importFromFileFunc();
				}
				catch (Exception e)
				{
					Tracer.TraceInformation($"Importing product settings failed: {e}");
					// Cleared through InUiAsync because the setter raises notifications and
					// command re-queries, which belong on the UI thread.
					InUiAsync(() => IsImportInProgress = false);
					return;
				}
				InUiAsync(() =>
				{
					Tracer.TraceInformation($"Importing product settings is finished. Result = {result}");
					IsImportInProgress = false;
					// Any non-negative code counts as success (see IsImportSucceeded), so codes
					// other than Ok also reach OnImportSettingsSucceeded with their value.
					if (IsImportSucceeded(result))
					{
						OnImportSettingsSucceeded(result);
					}
					else
					{
						if (result != ResultCode.eOperationCanceled)
						{
							ViewNavigator.ShowImportSettingsErrorDialog(result);
						}
					}
				});
			});
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Only opens the wizard; no busy flag is set, so the commands stay enabled.
		/// </summary>
		private void ResetSettingsToDefault()
		{
			Tracer.TraceInformation("Resetting product settings...");
			ViewNavigator.ShowResetSettingsWizard();
		}

		private void ImportSettings()
		{
			Tracer.TraceInformation("Importing product settings...");
			// The chosen path is handed back through the ImportSettings callback, which starts the
			// actual import.
			ImportFilePathInteractionRequest.Raise(ImportSettings);
		}

		private void ExportSettings()
		{
			Tracer.TraceInformation("Exporting product settings...");
			ExportFilePathInteractionRequest.Raise(ExportSettings);
		}

		/// <summary>
		/// The enum is compared with 0, so any non-negative code (0, 1, ...) counts as success and
		/// any negative code counts as failure.
		/// </summary>
		private bool IsImportSucceeded(ResultCode rc) => rc >= 0;

		#endregion
	}
}
