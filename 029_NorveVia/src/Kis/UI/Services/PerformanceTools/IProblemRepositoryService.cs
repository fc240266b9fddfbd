/*
 * Holds the registry problem and junk file repositories, each with its own change event, and can
 * switch to full access speed up repositories.
 */
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.JunkFiles;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using System;

namespace NorveVia.Kis.UI.Services.PerformanceTools
{
    public interface IProblemRepositoryService
    {
        event Action RegistryProblemRepositoryChanged;
        event Action JunkFileRepositoryChanged;

        IRegistryProblemRepository RegistryProblemRepository { get; }
        IJunkFileRepository JunkFileRepository { get; }
        void SwitchToFullAccessSpeedUpPcRepositories();
    }
}
