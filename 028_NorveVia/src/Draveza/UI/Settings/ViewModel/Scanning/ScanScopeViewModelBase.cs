/*
 * Shared base for scan scope editors over a native scan object type. New entries come from two
 * routes: a direct call with a path, or the browse interaction raised by EditListItem. Both routes
 * build a non-preset ScanScopeItem, convert it through the derived class's
 * ConvertListItemToSettingsItem, and hand the result to a callback. The direct call passes AddItem
 * as that callback. The base also defines item identity for duplicate checks, and forwards Enabled
 * toggles to the derived class's OnScanScopeEnabledChanged.
 */
using System;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Enums.Scan;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Password;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
	public abstract class ScanScopeViewModelBase<TScanObject> : ItemsList.ItemListViewModelBase<ScanScopeItem, TScanObject>
		where TScanObject : IUnknownStruct
	{
		public abstract ScanScopeDialogScanType ScanType { get; }

		public BrowseFileOrFolderRequest FolderRequestInteraction { get; } = new BrowseFileOrFolderRequest();

		protected ScanScopeViewModelBase(NorveVia.UI.Common.Services.BackNavigationService backNavigationService, IPasswordAllowanceChecker passwordAllowanceChecker) : base(backNavigationService, passwordAllowanceChecker)
		{
		}

		/// <summary>
		/// Add new folder scan scope
		/// </summary>
		/// <param name="path">full path</param>
		/// <param name="objectType">type of object - file or folder</param>
		public void AddFolderToScanScope(string path, FileSystemObjectType objectType)
		{
			FileSystemPathObjectType pathObjectType;
			switch (objectType)
			{
				case FileSystemObjectType.Undefined:
				{
					// An undefined type is resolved on disk. If LongPathFile.Exists reports a
					// file, the entry becomes File; otherwise it is treated as a folder, becomes
					// DeepFolder, and is later stored as ScanObjectType.All.
					pathObjectType = GetFileSystemObjectType(path, objectType) == FileSystemObjectType.File 
						? FileSystemPathObjectType.File 
						: FileSystemPathObjectType.DeepFolder;
					break;
				}
				case FileSystemObjectType.File:
				{
					pathObjectType = FileSystemPathObjectType.File;
					break;
				}
				case FileSystemObjectType.Folder:
				case FileSystemObjectType.VolumeBootRecord:
				{
					pathObjectType = FileSystemPathObjectType.DeepFolder;
					break;
				}
				default:
				{
					throw new UnexpectedValueException(objectType);
				}
			}

			// Paths added this way are always recursive, and the converted object goes straight to
			// AddItem.
			AddFolderToScanScope(path, true, pathObjectType, AddItem);
		}

		private FileSystemObjectType GetFileSystemObjectType(string path, FileSystemObjectType objectType)
		{
			// Only undefined types are probed on disk; any other value is returned unchanged.
			if (objectType == FileSystemObjectType.Undefined)
			{
				objectType = LongPathFile.Exists(path)
					? FileSystemObjectType.File
					: FileSystemObjectType.Folder;
			}

			return objectType;
		}

		protected override void EditListItem(TScanObject listItem, Action<TScanObject> commitCallback)
		{
			// Existing entries cannot be edited: a non-null item is only logged. A null item means
			// "add", which opens the browse dialog; its result is converted and passed to
			// commitCallback.
			if (listItem != null)
			{
				Tracer.TraceInformation("Editing items is not supported in this class");
				return;
			}

			Guard.ArgumentIsNotNull(commitCallback);
			FolderRequestInteraction.Raise(result => AddFolderToScanScope(result.Path, result.IncludeSubfolders, result.ObjectType, commitCallback));
		}

		protected override bool IsEqualByKeyFields(ScanScopeItem scope0, ScanScopeItem scope1)
		{
			Guard.ArgumentIsNotNull(scope0);
			Guard.ArgumentIsNotNull(scope1);

			// Identity is the preset flag, the path compared with ordinal, case-sensitive
			// string.Equals, and the type. Enabled and Recursive are ignored, so "C:\A" and "c:\a"
			// count as different entries.
			return scope0.IsPreset == scope1.IsPreset
				&& string.Equals(scope0.Path, scope1.Path)
				&& scope0.Type == scope1.Type;
		}

		protected override string ListItemToString(ScanScopeItem listItem)
		{
			Guard.ArgumentIsNotNull(listItem);

			return $"Scan scope: '{listItem.Path}', Type: '{listItem.Type}'";
		}

		protected override void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<ScanScopeItem> e)
		{
			Guard.ArgumentIsNotNull(e);

			// Enabled changes are pushed to the derived class before the base handling runs.
			if (e.PropertyName == nameof(ScanScopeItem.Enabled))
				OnScanScopeEnabledChanged(e.Item);

			base.OnItemPropertyChanged(sender, e);
		}

		protected abstract void OnScanScopeEnabledChanged(ScanScopeItem scanScope);

		private void AddFolderToScanScope(string path, bool includeSubfolders, FileSystemPathObjectType objectType, Action<TScanObject> commitCallback)
		{
			// Unknown is rejected before the item is built, because ConvertToScanObjectType would
			// throw on it.
			Guard.Assert(objectType != FileSystemPathObjectType.Unknown, "objectType != FileSystemPathObjectType.Unknown");
			Guard.ArgumentIsNotNull(commitCallback);

			var newListItem = new ScanScopeItem
			{
				IsPreset = false,
				Enabled = true,
				Path = path,
				Type = ConvertToScanObjectType(objectType),
				Recursive = includeSubfolders
			};

			Tracer.TraceInformation($"New scan scope: {newListItem.Path}, Type={objectType}");

			// The commit callback receives the settings form of the item, not the list item
			// itself.
			commitCallback(ConvertListItemToSettingsItem(newListItem));
		}


		private ScanObjectType ConvertToScanObjectType(FileSystemPathObjectType objectType)
		{
			// Folder maps to Folder and DeepFolder to All; Unknown and any other value
			// throw.
			switch (objectType)
			{
			case FileSystemPathObjectType.File: return ScanObjectType.File;
			case FileSystemPathObjectType.Folder: return ScanObjectType.Folder;
			case FileSystemPathObjectType.DeepFolder: return ScanObjectType.All;
			case FileSystemPathObjectType.Boot: return ScanObjectType.BootSectors;
			case FileSystemPathObjectType.RemovableMedia: return ScanObjectType.RemovableDrives;
			case FileSystemPathObjectType.OpticalMedia: return ScanObjectType.OpticalMedia;
			}

			throw new UnexpectedValueException(objectType);
		}
	}
}
