/*
 * Helps the user install the browser protection extension. OnCommand finds the browsers that lack
 * the plugin. With one, it opens that browser's install page; with several, it opens the page for
 * the default HTTPS browser if that browser maps to a supported type. If either attempt fails, it
 * navigates to the browser-extension feature card instead. IsExternalCommand predicts the same
 * branch from the same plugin list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorveVia.Kis.UI.Protection.Service;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Services.DefaultBrowsers;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel;

public sealed class DaldarioProtectionExtensionFeatureViewModel :
    BaseScamProtectionFeatureViewModel<DaldarioProtectionExtensionStateProvider>
{
    private readonly BrowserPluginsInfoProviderWrapper _browserPluginsInfoProviderWrapper;
    private readonly IDefaultBrowserProvider _defaultBrowserProvider;
    /// <summary>
    /// Wrapped in Lazy so the mapper is created only when GoToFeatureCard first reads Value.
    /// </summary>
    private readonly Lazy<FeatureCardInfoMapper> _featureCardInfoMapperProvider;

    public DaldarioProtectionExtensionFeatureViewModel(
        BrowserPluginsInfoProviderWrapper browserPluginsInfoProviderWrapper,
        IDefaultBrowserProvider defaultBrowserProvider,
        Lazy<FeatureCardInfoMapper> featureCardInfoMapperProvider,
        DaldarioProtectionExtensionStateProvider daldarioProtectionExtensionStateProvider) : base(
        daldarioProtectionExtensionStateProvider)
    {
        _browserPluginsInfoProviderWrapper =
            browserPluginsInfoProviderWrapper.EnsureArgumentIsNotNull();
        _defaultBrowserProvider = defaultBrowserProvider.EnsureArgumentIsNotNull();
        _featureCardInfoMapperProvider =
            featureCardInfoMapperProvider.EnsureArgumentIsNotNull();
    }

    protected override void OnCommand()
    {
        // Only entries whose IsPluginInstalled is false are kept. The list is materialised once,
        // so Any, Length and Single all read the same array.
        var browsersWithoutPlugin = _browserPluginsInfoProviderWrapper.GetBrowsersPlugins()
            .Where(pluginInfo => pluginInfo.IsPluginInstalled == false)
            .ToArray();

        Guard.Assert(browsersWithoutPlugin.Any(), "No browsers without plugin detected");
        // Zero entries also fail this test and, once past the assertion, take the several-browsers
        // branch.
        if (browsersWithoutPlugin.Length == 1)
        {
            var browserWithoutPlugin = browsersWithoutPlugin.Single().BrowserType;
            if (!TryInstallEsafeBrowserPlugin(browserWithoutPlugin))
            {
                Tracer.TraceInformation(
                    $"Failed to open DaldarioProtectionExtension installation page for {browserWithoutPlugin}");
                GoToFeatureCard();
            }
        }
        else
        {
            Tracer.TraceInformation(
                $"There are several browsers without plugin detected: {BrowserInfo(browsersWithoutPlugin)}");
            // The && short-circuits, so no install is tried when the default browser has no
            // supported mapping; either failure ends at the feature card.
            if (TryGetDefaultBrowser(out SupportedBrowsers defaultBrowserType) &&
                TryInstallEsafeBrowserPlugin(defaultBrowserType))
            {
                Tracer.TraceInformation(
                    $"Install DaldarioProtectionExtension page opened for {defaultBrowserType}");
            }
            else
            {
                Tracer.TraceInformation(
                    "Failed to detect default browser or open DaldarioProtectionExtension installation page.");
                GoToFeatureCard();
            }
        }
    }

    protected override bool CanExecuteCommand() =>
        _browserPluginsInfoProviderWrapper.IsAvailable && base.CanExecuteCommand();

    /// <summary>
    /// True when OnCommand would begin by opening an install page. One missing plugin gives true,
    /// several give true only if the default browser maps, and zero gives false. Whether the page
    /// really opens is not checked here.
    /// </summary>
    protected override bool IsExternalCommand() =>
        _browserPluginsInfoProviderWrapper.GetBrowsersPlugins().Count(pluginInfo => pluginInfo.IsPluginInstalled == false) switch
        {
            1 => true,
            > 1 => TryGetDefaultBrowser(out _),
            _ => false
        };

    private bool TryGetDefaultBrowser(out SupportedBrowsers defaultBrowserType)
    {
        // Queried for the https scheme. Both secure-browser types map to Opera, and any other
        // value yields null.
        SupportedBrowsers? defaultBrowser = _defaultBrowserProvider.GetDefaultBrowser(Uri.UriSchemeHttps) switch
        {
            BrowserType.Edge => SupportedBrowsers.MSEdge,
            BrowserType.Firefox => SupportedBrowsers.Firefox,
            BrowserType.Chrome => SupportedBrowsers.Chrome,
            BrowserType.YandexBrowser => SupportedBrowsers.Yandex,
            BrowserType.AvastSecureBrowser or BrowserType.AvgSecureBrowser => SupportedBrowsers.Opera,
            _ => null
        };

        // On failure the out value is -1 cast to the enum, which callers never read because they
        // test the return value first.
        defaultBrowserType = defaultBrowser ?? unchecked((SupportedBrowsers)(-1));
        return defaultBrowser.HasValue;
    }

    private bool TryInstallEsafeBrowserPlugin(SupportedBrowsers targetBrowser)
    {
        var resultCode = _browserPluginsInfoProviderWrapper.Instance.OpenAddPluginUrl(targetBrowser);

        Tracer.TraceInformation(
            $"Try install browser plugin for {targetBrowser} result: {resultCode}");

        return resultCode == ResultCode.sOk;
    }
    
    private void GoToFeatureCard()
    {
        Tracer.TraceInformation("Go to DaldarioProtectionExtension feature card tile.");
        // The assertion flags a hidden browser-extension card before its navigation delegate is
        // invoked.
        var showBrowsersExtension = _featureCardInfoMapperProvider.Value.GetFeatureCardVisibilityProvider(FeatureCardTileType.BrowserExtension).IsVisible();
        Guard.Assert(showBrowsersExtension, $"{FeatureCardTileType.BrowserExtension} card unexpectedly hidden");
        _featureCardInfoMapperProvider.Value.GetNavigationAction(FeatureCardTileType.BrowserExtension)();
    }

    /// <summary>
    /// Starts with an empty line, then adds one "BrowserType: IsPluginInstalled" line per entry;
    /// for Chrome and Firefox without the plugin it yields "\nChrome: False\nFirefox: False\n".
    /// </summary>
    internal static string BrowserInfo(IEnumerable<BrowserPluginInfo> browserInfo) => browserInfo.Aggregate(
        new StringBuilder().AppendLine(), (sb, pluginInfo) =>
            sb.AppendLine($"{pluginInfo.BrowserType}: {pluginInfo.IsPluginInstalled}"), sb => sb.ToString());
}
