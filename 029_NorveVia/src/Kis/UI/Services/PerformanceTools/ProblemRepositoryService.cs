/*
 * Keeps the registry-problem and junk-file repositories the UI reads. It starts with ones scoped
 * to the current user and replaces both with full-access ones on request. The factory is kept so
 * that the swap can build a second provider later. Each replacement raises its own event so that
 * listeners can re-read the new repository.
 */
using System;
using NorveVia.Kis.UI.Services.PerformanceTools.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.PerformanceTools
{
    public sealed class ProblemRepositoryService : IProblemRepositoryService
    {
        private readonly IProblemRepositoryProviderFactory _problemRepositoryProviderFactory;

        public ProblemRepositoryService(IProblemRepositoryProviderFactory problemRepositoryProviderFactory)
        {
            // The factory is stored because SwitchToFullAccessSpeedUpPcRepositories needs it after
            // construction.
            _problemRepositoryProviderFactory = Guard.EnsureArgumentIsNotNull(problemRepositoryProviderFactory, null, nameof(problemRepositoryProviderFactory));
            var problemRepositoryProvider = _problemRepositoryProviderFactory.CreateProblemRepositoryProviderForCurrentUser();
            RegistryProblemRepository = problemRepositoryProvider.GetRegistryProblemRepository();
            JunkFileRepository = problemRepositoryProvider.GetJunkFileRepository();
        }

        public IRegistryProblemRepository RegistryProblemRepository { get; private set; }

        public IJunkFileRepository JunkFileRepository { get; private set; }

        public void SwitchToFullAccessSpeedUpPcRepositories()
        {
            var problemRepositoryProvider = _problemRepositoryProviderFactory.CreateFullAccessProblemRepositoryProvider();

            RegistryProblemRepository = problemRepositoryProvider.GetRegistryProblemRepository();
            // Each event fires right after its own property is set, so a registry listener still
            // sees the old junk-file repository.
            RegistryProblemRepositoryChanged?.Invoke();

            JunkFileRepository = problemRepositoryProvider.GetJunkFileRepository();
            JunkFileRepositoryChanged?.Invoke();

        }

        /// <summary>
        /// Neither event is raised by the constructor, only by the switch.
        /// </summary>
        public event Action RegistryProblemRepositoryChanged;

        public event Action JunkFileRepositoryChanged;
    }
}
