/*
 * View model with a command that starts a manual migration through the injected manager, and a
 * bindable close flag. The command does not wait for the migration; it only logs the outcome when
 * the task finishes.
 */
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Migration.ViewModel
{
    public sealed class MigrationToKartViewModel : BaseViewModel
    {
        private bool _closeFlag;

        public MigrationToKartViewModel(IKesKartMigrationManager kartMigrationManager)
            : base("Migration")
        {
            Guard.ArgumentIsNotNull(kartMigrationManager, nameof(kartMigrationManager));

            StartMigration = new DelegateCommand(() =>
            {
                kartMigrationManager.StartManual().ContinueWith((result) =>
                {
                    // Logs the result value on success and the task status otherwise, adding the
                    // base exception when the task faulted, e.g. "Faulted: …".
                    Tracer.TraceInformation($"Migration to KART result is {(result.IsCompletedSuccessfully ? result.Result.ToString() : result.Status.ToString())}{(result.IsFaulted ? ": " + result.Exception?.GetBaseException() : string.Empty)}");
                });
            });
        }

        public ICommand StartMigration { get; }

        public bool CloseFlag
        {
            get => _closeFlag;
            set => SetProperty(ref _closeFlag, value);
        }
    }
}
