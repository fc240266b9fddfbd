using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Enums.Scan;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.Scan
{
	/// <summary>
	/// The scan targets of a task's statistics, sorted by the kind each scan object names. Empty is
	/// the view model's value before a task is set.
	/// </summary>
	public sealed class ScanObjectsInfo : IScanObjectsInfo
	{
		public static readonly IScanObjectsInfo Empty = new ScanObjectsInfo(Enumerable.Empty<ScanObject>());

		public ScanObjectsInfo(IEnumerable<ScanObject> scanObjects)
		{
			var unique = new HashSet<String>(StringComparer.OrdinalIgnoreCase);
			foreach (ScanObject scanObject in scanObjects)
			{
				string path = scanObject.ScanObjects;
				switch ((ScanObjectType)scanObject.ObjectType)
				{
					case ScanObjectType.MyComputer:
						IsMyComputer = true;
						break;
					case ScanObjectType.Drive:
					case ScanObjectType.DriveSlow:
						Drives.Add(path);
						break;
					case ScanObjectType.RemovableDrives:
					case ScanObjectType.RemovableHardDrives:
						RemovableDrives.Add(path);
						break;
					case ScanObjectType.Folder:
					case ScanObjectType.Folders:
						Folders.Add(path);
						break;
					case ScanObjectType.File:
					case ScanObjectType.QScanFile:
						Files.Add(path);
						break;
					case ScanObjectType.Library:
						Libraries.Add(path);
						break;
					default:
						continue;
				}

				unique.Add(path ?? string.Empty);
			}

			UniqueObjectsCount = unique.Count;
		}

		public IList<String> Drives { get; } = new List<String>();

		public IList<String> RemovableDrives { get; } = new List<String>();

		public IList<String> Folders { get; } = new List<String>();

		public IList<String> Files { get; } = new List<String>();

		public IList<String> Libraries { get; } = new List<String>();

		public Int32 UniqueObjectsCount { get; }

		public Boolean IsMyComputer { get; }
	}
}
