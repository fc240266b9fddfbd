/*
 * Represents one application in a list of applications blocked from a device. Each instance holds
 * the application id, whether the user set the block, a checkbox state, and the application's name
 * and icon for display. The constructor looks up the application info once. It passes two
 * producers to AsyncReadOnlyField, each paired with a callback that raises PropertyChanged for the
 * matching property. ShowRules opens this application's rules editor.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam
{
    using NorveVia.UI.Framework.Eka.Optional; // Option<T> also stands in NorveVia.UI.Core: this file means the native-layer one

    /// <summary>
    /// ВьюМодель для приложения заблокированного веб-камерой
    /// </summary>
    public sealed class BannedApplicationViewModel : BaseViewModel
    {
        private bool _isChecked = false;
        private readonly AsyncReadOnlyField<ImageSource> _fileIconAsync;
        private readonly AsyncReadOnlyField<string> _applicationNameAsync;

        public BannedApplicationViewModel(IApplicationInfoProvider applicationInfoProvider, ViewNavigator viewNavigator,
            ulong applicationId, bool isBlockedByUser)
        {
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            Guard.ArgumentIsNotNull(viewNavigator);

            IsBlockedByUser = isBlockedByUser;
            ApplicationId = applicationId;
            // The lambda captures applicationId and viewNavigator rather than instance state, so
            // the command always targets the id this row was built for.
            ShowRules = new DelegateCommand(() => viewNavigator.TryShowApplicationRulesEdit(applicationId));
            
            // This one lookup feeds both the name and the icon producers. A missing application
            // comes back as an empty Option, and the producers reach ApplicationInfo only through
            // Lift.
            Option<ApplicationInfo> info = applicationInfoProvider.TryGetApplicationInfo(applicationId);


            // The second delegate raises PropertyChanged for ApplicationName, so bindings read
            // Value again once the field reports its result.
            _applicationNameAsync =
                AsyncReadOnlyField<string>.FromSync(
                    () => info.Lift(app => app.GetApplicationName()).GetStringOrEmpty(),
                    () => RaisePropertyChanged(nameof(ApplicationName)));

            _fileIconAsync =
                AsyncReadOnlyField<ImageSource>.FromSync(
                    () => IconRetriever.GetIcon(info.Lift(app => app.ExecModuleInfo.Path).GetStringOrEmpty()),
                    () => RaisePropertyChanged(nameof(FileIcon)));
        }

        public ImageSource FileIcon
        {
            get => _fileIconAsync.Value;
        }

        public ICommand ShowRules { get; }

        public string ApplicationName
        {
            get => _applicationNameAsync.Value;
        }

        public ulong ApplicationId { get; }

        /// <summary>
        /// Fixed at construction from the owner's IsDeviceBlockedByUser call. A later change shows
        /// only after the owning list rebuilds its rows.
        /// </summary>
        public bool IsBlockedByUser { get; }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value, nameof(IsChecked));
        }
    }
}
