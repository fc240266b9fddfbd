/*
 * Models one browser's extension entry: the browser, whether its plugin is installed, and a
 * command that opens that browser's add-plugin page through the provider, enabled only while no
 * plugin is installed.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Shell;
using NorveVia.Kis.UI.Shell.FirstPageBrowserProtection.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls.Navigation;

namespace NorveVia.Kis.UI.BrowserExtension.ViewModel
{
    [UiEventStatistics( StatisticsFeature = UiStatisticsFeature.BrowserExtension )]
    public sealed class BrowserPluginViewModel
    {
        public BrowserPluginViewModel( IBrowserPluginsInfoProvider browserPluginsInfoProvider, SupportedBrowsers browserType, bool isInstalled )
        {
            // Checked up front because the provider is only used later, inside the command's
            // execute delegate.
            Guard.ArgumentIsNotNull( browserPluginsInfoProvider );

            BrowserType = browserType;
            PluginState = isInstalled;
            
            // PluginState is set only in the constructor, so the command's enabled state never
            // changes for this instance.
            OpenBrowserCommand = new DelegateCommand( () =>
                                                          browserPluginsInfoProvider.OpenAddPluginUrl( browserType ),
                                                      () => !PluginState );
        }
        
        public SupportedBrowsers BrowserType { get; }
        
        public bool PluginState { get; }
        
        [UiEventEnumProperty( nameof( BrowserType ) )]
        public ICommand OpenBrowserCommand { get;  }
    }
}
