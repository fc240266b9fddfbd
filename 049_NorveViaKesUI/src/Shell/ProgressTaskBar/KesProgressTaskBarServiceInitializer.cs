/*
 * Supplies the base progress task bar initializer with this product's two progress sources,
 * updates and scans. Both services are kept as factories and are resolved only when the base asks
 * for providers, not at construction.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.UI.Framework.Guards;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kes.UI.Shell.ProgressTaskBar;

public sealed class KesProgressTaskBarServiceInitializer : ProgressTaskBarServiceInitializer
{
    private readonly Func<IScanInfoProviderService> _scanProgressInfoProviderFactory;
    private readonly Func<IUpdateInfoProviderService> _updaterProgressInfoProviderFactory;

    public KesProgressTaskBarServiceInitializer(LoadModulesStage loadModulesStage,
        Func<IUpdateInfoProviderService> updaterProgressInfoProviderFactory,
        Func<IScanInfoProviderService> scanProgressInfoProviderFactory)
        : base(loadModulesStage)
    {
        _updaterProgressInfoProviderFactory = Guard.EnsureArgumentIsNotNull(updaterProgressInfoProviderFactory, nameof(updaterProgressInfoProviderFactory));
        _scanProgressInfoProviderFactory = Guard.EnsureArgumentIsNotNull(scanProgressInfoProviderFactory, nameof(scanProgressInfoProviderFactory));
    }

    protected override IEnumerable<IProgressInfoProvider> GetProgressInfoProviders()
    {
        // Each call invokes both factories again, in this order: the update provider first, then
        // the scan provider; whether these are new instances depends on the factories.
        return
        [
            _updaterProgressInfoProviderFactory.Invoke(), _scanProgressInfoProviderFactory.Invoke()
        ];
    }
}
