using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NorveVia.Kis.UI.Backup.Services.DiskScanner;
using NorveVia.UI.Framework.IoC;
using Xunit;
using FileInfo = NorveVia.Kis.UI.Backup.Services.DiskScanner.FileInfo;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// 040's backup disk scanner as the wizard's data set drives it: a folder added for backup is
    /// scanned in the background with everything below it, its totals and the disk's total count
    /// what it holds, and a file excluded from backup drops out of both and is listed under its
    /// folder's path.
    /// </summary>
    public class BackupDiskScannerTests
    {
        private static readonly char Sep = Path.DirectorySeparatorChar;

        private sealed class Disk : IFileSystem
        {
            public readonly Dictionary<string, (string[] Dirs, FileInfo[] Files)> Folders = new();

            public IEnumerable<string> EnumerateDirectories(string path) =>
                Folders.TryGetValue(path, out var f) ? f.Dirs : Array.Empty<string>();

            public IEnumerable<FileInfo> EnumerateFiles(string path) =>
                Folders.TryGetValue(path, out var f) ? f.Files : Array.Empty<FileInfo>();

            public FileInfo GetFile(string filePath) =>
                Folders.Values.SelectMany(f => f.Files).First(f => filePath.EndsWith(f.Name));
        }

        private static (ulong, ulong) Totals(FolderData data) => (data.GetData().FilesCount, data.GetData().TotalFilesSize);

        private static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void ABackupFolderCountsItsTreeAndAnExcludedFileDropsOut()
        {
            var disk = new Disk();
            var data = $"C:{Sep}Data{Sep}";
            disk.Folders[$"C:{Sep}"] = (new[] { "Data", "Other" }, new[] { new FileInfo("boot.ini", 1000, BackupFileAttributes.Normal) });
            disk.Folders[data] = (new[] { "Sub" }, new[] { new FileInfo("a.txt", 10, BackupFileAttributes.Normal), new FileInfo("b.jpg", 20, BackupFileAttributes.Hidden) });
            disk.Folders[$"{data}Sub{Sep}"] = (Array.Empty<string>(), new[] { new FileInfo("c.txt", 5, BackupFileAttributes.Normal) });
            var dataSet = new BackupDataSet();
            var scanner = new BackupDiskScanner(new UnityContainer(), disk, dataSet,
                set => new Scanner(disk, set), (set, root) => new FolderStatisticTask(set, root));

            scanner.AddBackupFolder($"C:{Sep}Data");
            WaitFor(() => Totals(scanner.GetTotalStatistics()) == (3ul, 35ul) && Totals(scanner.GetFolderStatistics($"C:{Sep}Data")) == (3ul, 35ul));

            Assert.Equal((3ul, 35ul), Totals(scanner.GetFolderStatistics($"C:{Sep}Data")));
            Assert.Equal((3ul, 35ul), Totals(scanner.GetTotalStatistics()));
            Assert.True(scanner.GetFolder($"C:{Sep}Data{Sep}Sub").IsSelected);
            Assert.False(scanner.GetFolder($"C:{Sep}Other").IsSelected);

            scanner.GetFolder($"C:{Sep}Data").ExcludeFileFromBackup(scanner.GetFile($"{data}b.jpg"));
            WaitFor(() => Totals(scanner.GetTotalStatistics()) == (2ul, 15ul) && Totals(scanner.GetFolderStatistics($"C:{Sep}Data")) == (2ul, 15ul));

            Assert.Equal((2ul, 15ul), Totals(scanner.GetFolderStatistics($"C:{Sep}Data")));
            Assert.Equal((2ul, 15ul), Totals(scanner.GetTotalStatistics()));
            Assert.Equal(new[] { $"{data}b.jpg" }, scanner.GetExcludedFiles(data));
            Assert.Empty(scanner.GetExcludedFiles($"C:{Sep}Other{Sep}"));
        }
    }
}
