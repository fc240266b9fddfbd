/*
 * Helpers for code that consumes scan tasks: two overloads subscribe a handler to a task's
 * ProfileStateChanged or StatisticChanged event through WeakEventHandler.Wrap, passing the
 * matching unsubscribe action, and a predicate classifies a LiveScanTask.
 */
using System;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kis.UI.Services.Scan
{
    /// <summary>
    /// IsLocalCustomScanTask is true only for a task with no description whose name begins, by
    /// ordinal comparison, with the native name of CustomAreaScan; any description excludes the
    /// task even if its name matches.
    /// </summary>
    public static class ScanTaskExtensions
    {
        public static void AddWeakHandler(this IScanTask task, Action<ProfileState> onTaskOnProfileStateChanged)
            => task.ProfileStateChanged += WeakEventHandler.Wrap(onTaskOnProfileStateChanged, h => task.ProfileStateChanged -= h);

        public static void AddWeakHandler(this IScanTask task, Action<IScanTaskStatistic> onStatisticChanged)
            => task.StatisticChanged += WeakEventHandler.Wrap(onStatisticChanged, h => task.StatisticChanged -= h);

        /// <summary>
        /// Определяет, является ли задача пользовательской задачей сканирования объектов, расположенных локально.
        /// </summary>
        public static bool IsLocalCustomScanTask(this LiveScanTask scanTask)
            => string.IsNullOrEmpty(scanTask.Description)
            && scanTask.Name.StartsWith(ProfileNameConverter.NativeNameToString(ProfileName.CustomAreaScan), StringComparison.Ordinal);
    }
}
