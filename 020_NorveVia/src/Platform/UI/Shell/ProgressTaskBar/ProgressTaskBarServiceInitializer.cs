/*
 * Waits for the module loading stage to finish, then builds a fresh taskbar service. It registers
 * every provider the subclass returns and passes the service to the caller's callback.
 */
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;

namespace NorveVia.Platform.UI.Shell.ProgressTaskBar
{
    public abstract class ProgressTaskBarServiceInitializer
    {
        private readonly LoadModulesStage _loadModulesStage;

        /// <summary>
        /// Called only inside the continuation, once modules have loaded. Each InitializeAsync call
        /// enumerates it again for a new service.
        /// </summary>
        protected abstract IEnumerable<IProgressInfoProvider> GetProgressInfoProviders();

        public ProgressTaskBarServiceInitializer(LoadModulesStage loadModulesStage)
        {
            // A null stage is rejected at construction.
            _loadModulesStage = Guard.EnsureArgumentIsNotNull(loadModulesStage);
        }

        /// <summary>
        /// Returns at once; finishCallback gets the service only when the stage's continuation
        /// runs.
        /// </summary>
        public void InitializeAsync(Action<ProgressTaskBarService> finishCallback)
        {
            _loadModulesStage.ContinueWith(() =>
                                            {
                                                var service = new ProgressTaskBarService();

                                                foreach(var progressInfoProvider in GetProgressInfoProviders())
                                                {
                                                    service.AddProgressItem(progressInfoProvider);
                                                }

                                                finishCallback(service);
                                            });
        }
    }
}
