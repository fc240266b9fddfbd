/*
 * Final backup step: the user takes the default destination or picks another, which is created and
 * checked for write access before copying. If the check passes, the dialog closes, and the
 * selected items are mapped to destination paths and copied in a background task; the result then
 * picks the success or failure view. SetDefaultPath or a FolderName assignment, plus ToCopy, must
 * come before Next runs. A failed check disables Next and offers a new choice; changing FolderName
 * enables it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.Extensions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Common.Services.Files;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
	public sealed class SelectFolderBackupViewModel : BaseViewModel
	{
		/// <summary>
		/// Checked case-insensitively against a drive root's top-level entries, so $Recycle.Bin
		/// also matches.
		/// </summary>
		private static readonly string[] _forbiddenFolders =
		{
			"System Volume Information",
			"$recycle.bin"
		};

		private static readonly ComponentTracer _tracer = ComponentTracer.Get("HardDriveMonitor");

		private readonly IDrivesInfoProvider _drivesInfoProvider;
		private readonly IFilesCopyingService _filesCopyingService;
		private readonly ILongPathDirectoryService _longPathDirectoryService;
		private readonly IFileSystemRightsChecker _fileSystemRightsChecker;
		private readonly ViewNavigator _viewNavigator;

		private string _folderName;
		private string _path;
		private bool _isFolderCorrect;

		public SelectFolderBackupViewModel(
			IDrivesInfoProvider drivesInfoProvider,
			IFilesCopyingService filesCopyingService,
			ILongPathDirectoryService longPathDirectoryService,
			IFileSystemRightsChecker fileSystemRightsChecker,
			ViewNavigator viewNavigator,
			Action backAction,
			ICommand closeCommand)
		{
			_drivesInfoProvider = Guard.EnsureArgumentIsNotNull(drivesInfoProvider);
			_filesCopyingService = Guard.EnsureArgumentIsNotNull(filesCopyingService);
			_longPathDirectoryService = Guard.EnsureArgumentIsNotNull(longPathDirectoryService);
			_fileSystemRightsChecker = Guard.EnsureArgumentIsNotNull(fileSystemRightsChecker);
			_viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
			CloseCommand = Guard.EnsureArgumentIsNotNull(closeCommand);
			Guard.ArgumentIsNotNull(backAction);
			NextCommand = new RelayCommand(CreateFolder, () => IsFolderCorrect);
			BackCommand = new DelegateCommand(backAction);
			OpenChooseFolderDialog = new DelegateCommand(RaisePathRequest);
			// Starts valid so Next is enabled until a rights check fails.
			IsFolderCorrect = true;
		}

		public ICommand BackCommand { get; }
		public RelayCommand NextCommand { get; }
		public ICommand CloseCommand { get; }
		public ConfirmationRequest ConfirmationRequest { get; } = new ConfirmationRequest();
		public FileSystemPathRequest FileRequestInteraction { get; } = new FileSystemPathRequest();
		public ICommand OpenChooseFolderDialog { get; }

		public bool IsFolderCorrect
		{
			get => _isFolderCorrect;
			private set => SetProperty(ref _isFolderCorrect, value);
		}

		public void SetDefaultPath(string path)
		{
			Guard.ArgumentIsNotNull(path);
			_tracer.TraceInformation($"Setting default path - {path}");
			_path = path;
			// The destination is a generated safe subfolder under the given path, and assigning
			// FolderName resets IsFolderCorrect.
			var suffix = FolderNameProvider.GetSafeFolderName();
			FolderName = LongPath.Combine(_path, suffix);
			_tracer.TraceInformation($"FolderName {FolderName} after cleaning and combining with path");
		}

		public IEnumerable<FileInfoViewModel> ToCopy { get; set; }

		public string FolderName
		{
			get => _folderName;
			set => SetProperty(ref _folderName, value, () =>
				   {
					   IsFolderCorrect = true;
					   NextCommand.RaiseCanExecuteChanged();
				   });
		}

		private void CreateFolder()
		{
			// On failure Next is disabled, and the confirmation, when accepted, reopens the folder
			// picker.
			var result = CheckRights();
			if (!result)
			{
				IsFolderCorrect = false;
				NextCommand.RaiseCanExecuteChanged();
				ConfirmationRequest.Raise(RaisePathRequest, null);
				return;
			}

			CloseCommand.Execute(null);

			// Mapping, including the enumeration of drive roots, and the copy itself run inside
			// the started task, whose integer result goes to HandleBackupResult through
			// ContinueOnUi.
			DispatcherTaskExtensions.ContinueOnUi(System.Threading.Tasks.Task.Factory.StartNew(() =>
				{
					_tracer.TraceInformation($"Starting backup to folder {FolderName}");
					var mappings = CreateMappings(ToCopy, FolderName).ToArray();
					var copyResult = _filesCopyingService.VisualMultiCopy(mappings);
					_tracer.TraceInformation($"Finished backup to folder {FolderName} with result {copyResult}");
					return copyResult;
				}),
				HandleBackupResult,
				DispatcherPriority.Normal,
				true);
		}

		private void RaisePathRequest() => FileRequestInteraction.Raise(resultPath => FolderName = resultPath);

		private bool CheckRights()
			=> _longPathDirectoryService.TryCreateHierarchically(FolderName, out _)
				&& _fileSystemRightsChecker.CanWriteToDirectory(FolderName);

		/// <summary>
		/// Zero is the only success code; any other copy result shows the failure view.
		/// </summary>
		private bool IsSuccessful(int result) => result == 0;

		/// <summary>
		/// Lazy: mappings are produced only as the caller enumerates, here inside the background
		/// task.
		/// </summary>
		private IEnumerable<FilesCopyMapping> CreateMappings(IEnumerable<FileInfoViewModel> fileInfos, string folderName)
		{
			foreach (var fileInfo in fileInfos)
			{
				// A drive root is not copied as one item; each top-level entry gets its own
				// mapping under a folder named by the volume label: E:\Docs on a volume labelled
				// Data goes to the destination, then the safe form of Data, then Docs.
				if (fileInfo.IsDriveRoot)
				{
					var driveFolderName = FolderNameProvider.ConvertToSafe(GetVolumeLabel(fileInfo.FileName));
					_tracer.TraceInformation($"For root drive {fileInfo.FileName} destination folder changed to {driveFolderName}");
					var children = LongPathDirectory.EnumerateFileSystemEntries(fileInfo.FullPath);
					foreach (var child in children)
					{
						var childName = LongPathFile.GetFileName(child);
						// Entries with a null name and the system folders above are left out.
						if (childName is null || _forbiddenFolders.Contains(childName, StringComparer.InvariantCultureIgnoreCase))
						{
							continue;
						}

						yield return new FilesCopyMapping(child, LongPath.Combine(folderName, driveFolderName, childName));
					}
				}
				else
				{
					// Other items go directly under the destination folder by their own name.
					yield return new FilesCopyMapping(fileInfo.FullPath, LongPath.Combine(folderName, fileInfo.FileName));
				}
			}
		}

		private string GetVolumeLabel(string volumeName)
		{
			var drives = _drivesInfoProvider.GetDrives();
			// Matches by drive name ignoring case and falls back to the given name when no drive
			// matches or its label is blank.
			var drive = drives.FirstOrDefault(dr => dr.Name.Equals(volumeName, StringComparison.InvariantCultureIgnoreCase));
			return string.IsNullOrWhiteSpace(drive?.VolumeLabel) ? volumeName : drive.VolumeLabel;
		}

		private void HandleBackupResult(int result)
		{
			if (IsSuccessful(result))
			{
				_viewNavigator.ShowHardDriveHealthMonitorBackupSuccess(FolderName);
			}
			else
			{
				_viewNavigator.ShowHardDriveHealthMonitorBackupFailure(FolderName);
			}
		}
	}
}
