/*
 * Base view model for choosing files and folders to back up from a failing drive and a target with
 * enough free space. Paths come from a browse dialog or a drop, are deduplicated against the list,
 * turned into items by the derived Factory and added to FileItems. While the view model is active,
 * each list change and each item's Initialized event recompute the count and size totals, which
 * refresh the space checks and Next's enabled state. Activate and Deactivate pair the list
 * subscription with the target's free-space refreshing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Input;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Backup.ViewModel
{
	public abstract class SelectDataBackupViewModel<T> : BaseViewModel, IActivationAware
		where T : FileInfoViewModel
	{
		private ulong _totalFilesCount;
		private ulong _totalFilesSize;
		private BackupTargetViewModel _selectedBackupTarget;
		private readonly List<string> _mountPoints;

		protected SelectDataBackupViewModel(DriveCommonInformation badDriveInformation)
			: base("HardDriveMonitor")
		{
			Guard.ArgumentIsNotNull(badDriveInformation);

			// Mount points end in a separator so that the prefix tests in Filter match whole
			// folder names only: D:\Data\ does not match D:\Data2\.
			_mountPoints = badDriveInformation.Volumes
				.SelectMany(s => s.MountPoints)
				.Where(s => !string.IsNullOrEmpty(s))
				.Select(NormalizePath)
				.ToList();

			AddFilesToBackupCommand = new DelegateCommand(() => FileRequestInteraction.Raise(resultPath => AddFilesToBackup(new[] { resultPath })));
			RemoveSelectedItem = new DelegateCommand<T>(RemoveFileFromBackup);
			DropFilesHandler = new DelegateCommand<string[]>(AddFilesToBackup);
		}

		protected abstract T Factory(string path);

		public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();
		public ObservableCollection<T> FileItems { get; } = new ObservableCollection<T>();
		public RelayCommand NextCommand { get; protected set; }
		public ICommand AddFilesToBackupCommand { get; }
		public ICommand DropFilesHandler { get; }
		public ICommand RemoveSelectedItem { get; }
		public bool IsFileListEmpty => !FileItems.Any();
		public ulong TotalAvailableSize => SelectedBackupTarget.FreeSpace;
		public bool IsEnoughSpace => TotalAvailableSize >= TotalFilesSize;
		/// <summary>
		/// Unsigned subtraction wraps when the files exceed free space, and the cast to long turns
		/// the wrap negative, so Abs gives the gap either way: free space 100 and files 150 wrap,
		/// cast to -50, giving 50.
		/// </summary>
		public ulong Difference => (ulong)Math.Abs((long)(TotalAvailableSize - TotalFilesSize));

		public ulong TotalFilesCount
		{
			get => _totalFilesCount;
			private set => SetProperty(ref _totalFilesCount, value);
		}

		public ulong TotalFilesSize
		{
			get => _totalFilesSize;
			private set => SetProperty(ref _totalFilesSize, value, () =>
			{
				RaisePropertyChanged(nameof(IsEnoughSpace));
				RaisePropertyChanged(nameof(Difference));
			});
		}

		public BackupTargetViewModel SelectedBackupTarget
		{
			get => _selectedBackupTarget;
			set
			{
				// The old target stops refreshing before the new one starts, so only the selected
				// target refreshes; all the space-derived properties are raised because they read
				// the target.
				_selectedBackupTarget?.StopSpaceRefreshing();
				_selectedBackupTarget = value;
				_selectedBackupTarget?.StartSpaceRefreshing();
				RaisePropertyChanged(nameof(SelectedBackupTarget));
				RaisePropertyChanged(nameof(TotalAvailableSize));
				RaisePropertyChanged(nameof(IsEnoughSpace));
				RaisePropertyChanged(nameof(Difference));
			}
		}

		public Func<string, bool> PathFilter => Filter;

		public virtual void Activate()
		{
			FileItems.CollectionChanged += OnFileItemsCollectionChanged;

			SelectedBackupTarget?.StartSpaceRefreshing();
		}

		public virtual void Deactivate()
		{
			FileItems.CollectionChanged -= OnFileItemsCollectionChanged;

			SelectedBackupTarget?.StopSpaceRefreshing();
		}

		/// <summary>
		/// Next is allowed only when at least one item is listed, there is enough free space and no
		/// item is still busy.
		/// </summary>
		protected bool AllFilesAreReady()
		{
			return !IsFileListEmpty && IsEnoughSpace && FileItems.All(f => !f.IsBusy);
		}

		protected virtual void OnRemoveFileFromBackup(T fileItem)
		{
		}

		protected virtual void AddFilesToBackup(string[] files)
		{
			RaiseCommandsCanExecuteChanged();

			// Drops case-sensitive duplicates within the input and against listed paths: input a,
			// a, b with b already listed adds only a.
			IEnumerable<string> newPaths = files.Distinct(StringComparer.Ordinal)
				.Except(FileItems.Select(fi => fi.FullPath), StringComparer.Ordinal);

			List<T> newFileInfos = newPaths.Select(Factory).ToList();
			// Totals are recomputed again when each new item raises Initialized.
			foreach (T fileInfo in newFileInfos)
				fileInfo.Initialized += OnFileItemInitialized;

			FileItems.AddRange(newFileInfos);
		}
		
		/// <summary>
		/// True when the path lies inside a mount point or contains one: a mount at D:\ matches
		/// D:\Photos, and C:\ matches a mount at C:\Mnt\X\.
		/// </summary>
		private bool Filter(string path)
		{
			var normalized = NormalizePath(path);
			foreach (var mountPoint in _mountPoints)
			{
				if (mountPoint.StartsWith(normalized, StringComparison.OrdinalIgnoreCase) ||
					normalized.StartsWith(mountPoint, StringComparison.OrdinalIgnoreCase))
					return true;
			}

			return false;
		}

		private string NormalizePath(string path)
			=> path.Last() == Path.DirectorySeparatorChar ? path : path + Path.DirectorySeparatorChar;

		private void RemoveFileFromBackup(T fileItem)
		{
			// The hook runs while the item is still listed and subscribed.
			OnRemoveFileFromBackup(fileItem);

			fileItem.Initialized -= OnFileItemInitialized;
			FileItems.Remove(fileItem);
		}

		private void OnFileItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
			=> UpdateFileItemsComplete();

		private void OnFileItemInitialized(object sender, EventArgs e)
			=> UpdateFileItemsComplete();

		/// <summary>
		/// Both totals are rebuilt over all items rather than adjusted by the changed one, so adds,
		/// removals and late initialization give the same result.
		/// </summary>
		private void UpdateFileItemsComplete()
		{
			ulong totalFilesCount = 0;
			ulong totalFilesSize = 0;

			foreach (T fileItem in FileItems)
			{
				totalFilesCount += fileItem.TotalFilesCount;
				totalFilesSize += fileItem.Size;
			}

			TotalFilesCount = totalFilesCount;
			TotalFilesSize = totalFilesSize;

			RaisePropertyChanged(nameof(IsFileListEmpty));
			RaiseCommandsCanExecuteChanged();
		}

		private void RaiseCommandsCanExecuteChanged()
		{
			NextCommand.RaiseCanExecuteChanged();
		}
	}
}
