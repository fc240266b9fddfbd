/*
 * Represents one startup entry in the list, copying its display details from the info source once
 * at construction. Toggling IsStartup applies the new value optimistically and hands the change to
 * an external callback together with a completion action. A failed completion rolls the value
 * back, and IsStartupChanging blocks further toggles until the completion arrives. All property
 * notifications are posted through InUiAsync.
 */
using NorveVia.UI.Common.Log;
using System;
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using System.Windows.Media;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputerLaunch
{
    [UiEventStatistics]
    public sealed class StartupApplicationViewModel : BaseViewModel
    {
        private uint _popularity;
        private bool _isStartup;
        private readonly StartupItemDescriptor _startupItemDescriptor;
        private readonly Action<StartupItemDescriptor, bool, Action<bool>> _onStartupChanged;
        private readonly bool _isStartupInitialState;

        public StartupApplicationViewModel(
            StartupItemDescriptor startupItem,
            Action<StartupItemDescriptor, bool, Action<bool>> onStartupChanged,
            ProductUrlProvider productUrlProvider,
            IStartupApplicationInfoSource startupApplicationInfoSource)
            :base(TraceComponents.PerformanceTools)
        {
            Guard.ArgumentIsNotNull(startupItem);
            Guard.ArgumentIsNotNull(onStartupChanged);
            Guard.ArgumentIsNotNull(startupApplicationInfoSource);

            _startupItemDescriptor = startupItem;
            _onStartupChanged = onStartupChanged;
            _isStartup = startupItem.IsEnabled;
            // The initial state is kept so IsStartupChanged can compare against it later.
            _isStartupInitialState = _isStartup;

            StartupApplicationInfo startupApplicationInfo = startupApplicationInfoSource.GetStartupApplicationInfo(startupItem);

            // ApplicationName is read when the command executes, after the constructor has
            // assigned it.
            WebSearchCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.PupsSearcheHelpLink(ApplicationName)));

            FullPath = startupApplicationInfo.FullPath;
            ApplicationName = startupApplicationInfo.ApplicationName;
            StartupImpact = startupApplicationInfo.StartupImpact;
            VendorName = startupApplicationInfo.VendorName;
            ImpactValue = startupApplicationInfo.ImpactValue;
            FileIconSmall = startupApplicationInfo.FileIconSmall;
        }

        public string FullPath { get; }

        public string ApplicationName { get; }

        public StartupImpact ImpactValue { get; }

        public string StartupImpact { get; }

        public string VendorName { get; }

        public ImageSource FileIconSmall { get; }

        /// <summary>
        /// For example, an entry enabled at load and switched off successfully gives true, while
        /// one that was rolled back gives false again.
        /// </summary>
        public bool IsStartupChanged => _isStartupInitialState != _isStartup;
        public bool IsStartupChanging { get; private set; }
        public bool IsStartup
        {
            get => _isStartup;
            set
            {
                // Setting the current value, or any value while a change is pending, is ignored
                // without notification.
                if (_isStartup == value || IsStartupChanging) return;
                IsStartupChanging = true;
                RaisePropertyChanged(nameof(IsStartupChanging));

                SetIsStartup(value);

                // The callback receives the descriptor, the requested value and a completion
                // action. The completion must be invoked, because IsStartupChanging is cleared
                // only there and until then all later sets are ignored. On failure it restores the
                // opposite of the requested value.
                _onStartupChanged(_startupItemDescriptor, value, isSuccess =>
                {
                    Tracer.TraceInformation($"IsStartup _onStartupChangeFailed isSuccess={isSuccess} _isStartup={_isStartup} new value={value}");
                    if (!isSuccess) SetIsStartup(!value);
                    IsStartupChanging = false;
                    RaisePropertyChanged(nameof(IsStartupChanging));
                });
            }
        }

        private void SetIsStartup(bool value)
        {
            Tracer.TraceInformation($"SetIsStartup {value}");
            _isStartup = value;
            RaisePropertyChanged(nameof(IsStartup));
        }

        /// <summary>
        /// Not filled from the info source; it is set by the owner of this view model after
        /// construction.
        /// </summary>
        public uint Popularity
        {
            get => _popularity;
            set
            {
                if (_popularity == value) return;

                _popularity = value;
                RaisePropertyChanged(nameof(Popularity));
            }
        }

        public ICommand WebSearchCommand { get; }

        /// <summary>
        /// Hides the base method, so every notification raised in this class, including those from
        /// the completion action, is posted through InUiAsync.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
            => InUiAsync(() => base.RaisePropertyChanged(propertyName));
    }
}
