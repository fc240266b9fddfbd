using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;

namespace NorveVia.Platform.NativeInterop.Extensions.KartMigration
{
    /// <summary>
    /// Callback forms of the migration manager's asynchronous calls, for callers that only want the result.
    /// </summary>
    public static class KesKartMigrationManagerExtensions
    {
        /// <summary>
        /// Restores the migration task and hands the native result to <paramref name="onResult"/> when it ends.
        /// </summary>
        public static void RestoreKesKartMigrationTask(this IKesKartMigrationManager manager, Action<ResultCode> onResult)
        {
            manager.RestoreKesKartMigrationTask().ContinueWith(task => onResult(task.Result));
        }
    }
}
