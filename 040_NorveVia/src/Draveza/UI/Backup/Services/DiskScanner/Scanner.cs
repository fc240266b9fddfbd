/*
 * A background task that takes one folder from the data set's scan queue on each DoWork call. It
 * scans the folder if it is selected and then queues the folder's children, stopping once a total
 * file budget is spent.
 */
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{
	public sealed class Scanner : BackgroundTask
	{
		private const int MaxFilesToScan = 500000;
		private readonly IFileSystem _fileSystem;
		private int _totalFilesCount;

		public Scanner(IFileSystem fileSystem, BackupDataSet dataSet)
		{
			DataSet = Guard.EnsureArgumentIsNotNull(dataSet);
			_fileSystem = Guard.EnsureArgumentIsNotNull(fileSystem);
			// Start is called last, so DataSet and _fileSystem are already assigned when it runs.
			Start();
		}

		public override bool IsLimitExceeded => _totalFilesCount >= MaxFilesToScan;
		
		public override bool DoWork()
		{
			var folderToScan = DataSet.GetNextFolderToScan();

			if (folderToScan == null)
			{
				// Returning false signals that the queue is empty; a skipped folder still returns
				// true.
				return false;
			}

			// The children of an unselected folder are never queued, so its whole subtree is
			// skipped.
			if (folderToScan.IsSelected)
			{
				if (!folderToScan.IsScanCompleted)
				{
					// The scan is given the remaining budget; for example, after 499,000 files
					// only 1,000 more are allowed.
					_totalFilesCount += folderToScan.Scan(_fileSystem, MaxFilesToScan - _totalFilesCount);
				}

				foreach (var child in folderToScan.Children)
				{
					DataSet.AddFolderToScanQueue(child);
				}
			}

			return true;
		}
	}
}
