/*
 * Describes what a scan covers as lists of drives, removable drives, folders, files and libraries,
 * plus a unique object count and a whole-computer flag.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Services.Scan
{
	public interface IScanObjectsInfo
	{
		IList<String> Drives { get; }
		IList<String> RemovableDrives { get; }
		IList<String> Folders { get; }
		IList<String> Files { get; }
		IList<String> Libraries { get; }
		Int32 UniqueObjectsCount { get; }
		Boolean IsMyComputer { get; }
	}
}
