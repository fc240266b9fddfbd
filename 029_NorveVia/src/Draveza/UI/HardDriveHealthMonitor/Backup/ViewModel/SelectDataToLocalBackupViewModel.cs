/*
 * Local-backup variant of the file selection step: it builds LocalFileInfoViewModel items through
 * the injected factory and wires Next, Back and Cancel to the navigation actions and the close
 * command.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
	public sealed class SelectDataToLocalBackupViewModel : SelectDataBackupViewModel<LocalFileInfoViewModel>
	{
		private readonly FileInfoItemFactory _fileInfoItemFactory;

		public SelectDataToLocalBackupViewModel(
			FileInfoItemFactory fileInfoItemFactory,
			DriveCommonInformation badDriveInformation,
			NavigationActions navigationActions,
			ICommand closeCommand)
			: base(badDriveInformation)
		{
			Guard.ArgumentIsNotNull(navigationActions);

			// The base class raises NextCommand's can-execute change on every add and total
			// update, so NextCommand is assigned here, before any file can be added, and gated by
			// AllFilesAreReady.
			NextCommand = new RelayCommand(navigationActions.Next, AllFilesAreReady);

			BackCommand = new DelegateCommand(navigationActions.Back);
			CancelCommand = Guard.EnsureArgumentIsNotNull(closeCommand);
			_fileInfoItemFactory = Guard.EnsureArgumentIsNotNull(fileInfoItemFactory);
		}

		protected override LocalFileInfoViewModel Factory(string path)
		{
			return new LocalFileInfoViewModel(path, _fileInfoItemFactory);
		}

		public ICommand BackCommand { get; }
		public ICommand CancelCommand { get; }
	}
}
