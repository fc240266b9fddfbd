/*
 * Task-bar progress setup that passes the module-loading stage to the base class and checks that
 * the update and scan info provider factories are not null. Its override of
 * GetProgressInfoProviders returns an empty collection, so this initializer supplies no progress
 * info providers.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.ProgressTaskBar;

public sealed class KartProgressTaskBarServiceInitializer : ProgressTaskBarServiceInitializer
{
    public KartProgressTaskBarServiceInitializer(
        LoadModulesStage loadModulesStage,
        Func<IUpdateInfoProviderService> updaterProgressInfoProviderFactory,
        Func<IScanInfoProviderService> scanProgressInfoProviderFactory)
        : base(loadModulesStage) {
        // The guard throws on a null factory and returns it otherwise, which allows the check and
        // the assignment in one step.
        _updaterProgressInfoProviderFactory = updaterProgressInfoProviderFactory.EnsureArgumentIsNotNull(nameof(updaterProgressInfoProviderFactory));
        _scanProgressInfoProviderFactory = scanProgressInfoProviderFactory.EnsureArgumentIsNotNull(nameof(scanProgressInfoProviderFactory));
    }

    protected override IEnumerable<IProgressInfoProvider> GetProgressInfoProviders() {
        return [];
    }

    private readonly Func<IUpdateInfoProviderService> _updaterProgressInfoProviderFactory;
    private readonly Func<IScanInfoProviderService> _scanProgressInfoProviderFactory;
}
