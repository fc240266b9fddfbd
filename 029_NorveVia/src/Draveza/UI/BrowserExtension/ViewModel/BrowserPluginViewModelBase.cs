/*
 * A base view model for a single browser's plugin entry. It records the browser and whether its
 * plugin is installed, and wires a command that runs the subclass's OpenUrl.
 */
namespace NorveVia.Kis.UI.BrowserExtension.ViewModel;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;
using NorveVia.UI.Framework.Localization.Services.Statistics;

[UiEventStatistics]
public abstract class BrowserPluginViewModelBase : BaseViewModel {
    public BrowserPluginViewModelBase(SupportedBrowsers browserType, bool isInstalled) {
        this.BrowserType = browserType;
        this.PluginState = isInstalled;
        // The predicate negates PluginState, so the command is available only while the plugin is
        // not installed. PluginState is set only here, so that result stays fixed for the
        // instance's lifetime.
        this.OpenBrowserCommand = new NavigateExternalCommand(this.OpenUrl, () => !this.PluginState);
    }

    public SupportedBrowsers BrowserType { get; }

    public bool PluginState { get; }

    [UiEventEnumProperty(nameof(BrowserType))]
    public ICommand OpenBrowserCommand { get; }

    protected abstract void OpenUrl();
}
