using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Protection.Service;

/// <summary>
/// Reads the browsers' protection plugin states from the optional native provider; a missing
/// provider or a failed read gives no browsers.
/// </summary>
public sealed class BrowserPluginsInfoProviderWrapper
{
    private static readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.BrowserPluginsInfoProviderWrapper);

    private readonly OptionalService<IBrowserPluginsInfoProvider> _browserPluginsInfoProvider;

    public BrowserPluginsInfoProviderWrapper(OptionalService<IBrowserPluginsInfoProvider> browserPluginsInfoProvider)
    {
        _browserPluginsInfoProvider = Guard.EnsureArgumentIsNotNull(browserPluginsInfoProvider);
    }

    public bool IsAvailable => _browserPluginsInfoProvider.IsAvailable;

    public IBrowserPluginsInfoProvider Instance => _browserPluginsInfoProvider.ServiceInstance;

    public IList<BrowserPluginInfo> GetBrowsersPlugins()
    {
        if (!IsAvailable)
        {
            return Array.Empty<BrowserPluginInfo>();
        }

        ResultCode result = Instance.GetInfo(out IList<BrowserPluginInfo> infos);
        if (result != ResultCode.sOk)
        {
            _tracer.TraceWarning($"Failed to get browsers plugins info: {result}");
            return Array.Empty<BrowserPluginInfo>();
        }

        return infos ?? Array.Empty<BrowserPluginInfo>();
    }

    public bool ContainsBrowsersPlugins() => GetBrowsersPlugins().Any();
}
