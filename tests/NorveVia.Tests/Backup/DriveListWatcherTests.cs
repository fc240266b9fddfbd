using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Core.Times;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// The backup wizard's drive list: ready fixed and removable drives, polled on the statistics
    /// interval, observers told only when the set changes.
    /// </summary>
    public class DriveListWatcherTests
    {
        private sealed class Times : ITimesProvider
        {
            public event Action<TimeId> TimeChanged { add { } remove { } }

            public TimeSpan GetTimeSpan(TimeId timeId) => TimeSpan.FromHours(1);
        }

        private sealed class Drive : IDriveInfo
        {
            public Drive(string root, DriveType type, bool ready = true)
            {
                Name = RootDirectory = root;
                DriveType = type;
                IsReady = ready;
            }

            public DriveType DriveType { get; }
            public ulong AvailableFreeSpace => 0;
            public string DriveFormat => "NTFS";
            public bool IsReady { get; }
            public string Name { get; }
            public string RootDirectory { get; }
            public ulong TotalFreeSpace => 0;
            public ulong TotalSize => 0;
            public string VolumeLabel => "";
        }

        private sealed class Drives : IDrivesInfoProvider
        {
            private int _calls;

            public List<IDriveInfo> Current { get; set; }

            public int Calls => Volatile.Read(ref _calls);

            public List<IDriveInfo> GetDrives()
            {
                Interlocked.Increment(ref _calls);
                return Current.ToList();
            }
        }

        private sealed class Observer : IEntityStateObserver
        {
            public SemaphoreSlim Updated { get; } = new(0);

            public void UpdateState() => Updated.Release();
        }

        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        private static async Task Poll(DriveListWatcher watcher, Observer observer, Drives drives)
        {
            // A first observer starts the watch with one poll.
            var calls = drives.Calls;
            await watcher.UnregisterObserver(observer);
            await watcher.RegisterObserver(observer);
            Assert.True(SpinWait.SpinUntil(() => drives.Calls > calls, Wait));
            Thread.Sleep(300);
        }

        [Fact]
        public async Task ObserversHearOfAChangedSetOfReadyDrivesOnlyAndPollsWaitTheInterval()
        {
            var drives = new Drives
            {
                Current = new List<IDriveInfo>
                {
                    new Drive(@"F:\", DriveType.Removable),
                    new Drive(@"C:\", DriveType.Fixed),
                    new Drive(@"D:\", DriveType.CDRom),
                    new Drive(@"E:\", DriveType.Removable, ready: false),
                },
            };
            var watcher = new DriveListWatcher(drives, new Times());
            var observer = new Observer();

            await watcher.RegisterObserver(observer);
            Assert.True(observer.Updated.Wait(Wait));
            Assert.Equal(new[] { @"C:\", @"F:\" }, watcher.Drives.Select(d => d.RootDirectory));
            Thread.Sleep(300);
            Assert.Equal(1, drives.Calls);

            drives.Current = new List<IDriveInfo> { new Drive(@"c:", DriveType.Fixed), new Drive(@"f:\", DriveType.Removable) };
            await Poll(watcher, observer, drives);
            Assert.Equal(0, observer.Updated.CurrentCount);

            drives.Current = new List<IDriveInfo> { new Drive(@"C:\", DriveType.Fixed) };
            await Poll(watcher, observer, drives);
            Assert.Equal(1, observer.Updated.CurrentCount);
            Assert.Equal(new[] { @"C:\" }, watcher.Drives.Select(d => d.RootDirectory));
        }
    }
}
