/*
 * Supplies the progress task bar's sources: the overridden GetProgressInfoProviders feeds the base
 * initializer, which is built on the module-loading stage. Update and scan providers are always
 * included, while the backup provider joins only when that optional service is available.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Core;

namespace NorveVia.Kis.UI.Shell.ProgressTaskBar
{
    public sealed class KisProgressTaskBarServiceInitializer : ProgressTaskBarServiceInitializer
    {
        private readonly Func<IUpdateInfoProviderService> _updaterProgressInfoProviderFactory;
        private readonly Func<IScanInfoProviderService> _scanProgressInfoProviderFactory;
        private readonly Func<OptionalService<IBackupInfoProviderService>> _backupProgressInfoProviderFactory;

        public KisProgressTaskBarServiceInitializer(LoadModulesStage loadModulesStage,
                                                    Func<IUpdateInfoProviderService> updaterProgressInfoProviderFactory,
                                                    Func<IScanInfoProviderService> scanProgressInfoProviderFactory,
                                                    Func<OptionalService<IBackupInfoProviderService>> backupProgressInfoProviderFactory)
            : base(loadModulesStage)
        {
            // Factories are stored uninvoked; providers are created only when
            // GetProgressInfoProviders runs, and anew on each call.
            _updaterProgressInfoProviderFactory = updaterProgressInfoProviderFactory.EnsureArgumentIsNotNull(nameof(updaterProgressInfoProviderFactory));
            _scanProgressInfoProviderFactory = scanProgressInfoProviderFactory.EnsureArgumentIsNotNull(nameof(scanProgressInfoProviderFactory));
            _backupProgressInfoProviderFactory = backupProgressInfoProviderFactory.EnsureArgumentIsNotNull(nameof(backupProgressInfoProviderFactory));
        }

        protected override IEnumerable<IProgressInfoProvider> GetProgressInfoProviders()
        {
            // Update comes first, then scan, so the list always starts with these two entries.
            var providers = new List<IProgressInfoProvider> {_updaterProgressInfoProviderFactory(), _scanProgressInfoProviderFactory()};

            var backupProvider = _backupProgressInfoProviderFactory();

            // Backup is optional: when absent, the result has two providers, and when present,
            // three.
            if (backupProvider.IsAvailable)
                providers.Add(backupProvider.ServiceInstance);
            
            return providers;
        }
    }
}
