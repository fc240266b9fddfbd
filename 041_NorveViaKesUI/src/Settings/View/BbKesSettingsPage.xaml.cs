/*
 * Hosts settings navigation: once loaded, it finds the Prism region named InnerMainWindowRegion
 * and exposes a command that navigates that region to a given view type, while KeepAlive keeps the
 * view in its region.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prism.Regions;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Common.Navigation;

namespace NorveVia.Kes.UI.Settings.View
{
    /// <summary>
    /// Interaction logic for BbKesSettingsPage.xaml
    /// </summary>
    public partial class BbKesSettingsPage : UserControl, IRegionMemberLifetime
    {
        private IRegion _region;

        public BbKesSettingsPage()
        {
            InitializeComponent();

            Loaded += OnLoaded;

            // The command uses _region, which OnLoaded assigns, so it can run only after the
            // control has loaded.
            NavigateToSettings = new DelegateCommand<Type>(t => _region.SmartNavigate(t));
        }

        public System.Windows.Input.ICommand NavigateToSettings { get; }
        public bool KeepAlive => true;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var regionManger = this.FindRegionManager();
            _region = regionManger.Regions["InnerMainWindowRegion"];
        }
    }
}
