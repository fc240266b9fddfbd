using System;
using System.Collections.Immutable;
using System.Reflection;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using Xunit;

namespace NorveVia.Tests.Backup
{
    /// <summary>
    /// The backup wizard's snapshot of a task's settings (the opaque value BackupTaskWizardData.Save
    /// returns, which the wizard compares to tell whether the user changed anything): snapshots of the
    /// same settings are equal, whatever set instances hold the chosen folders and categories.
    /// </summary>
    public class BackupTaskWizardDataSnapshotTests
    {
        private static object Snapshot(string folder) =>
            Activator.CreateInstance(
                typeof(BackupTaskWizardData).GetNestedType("BackupTaskWizardDataMemento", BindingFlags.NonPublic)!,
                false, true, null, "Documents", BackupScheduleMode.Daily, DayOfWeek.Monday, TimeSpan.FromHours(12), true,
                ImmutableSortedSet.Create(BackupFileCategory.Documents), ImmutableSortedSet.Create(folder),
                ImmutableSortedSet<string>.Empty, true, false, "storage", 3, 10, null, null)!;

        [Fact]
        public void SnapshotsOfTheSameSettingsAreEqual()
        {
            Assert.Equal(Snapshot(@"C:\Docs"), Snapshot(@"C:\Docs"));
            Assert.NotEqual(Snapshot(@"C:\Docs"), Snapshot(@"C:\Photos"));
        }
    }
}
