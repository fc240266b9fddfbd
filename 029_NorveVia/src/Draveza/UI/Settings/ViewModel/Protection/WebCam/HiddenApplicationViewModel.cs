/*
 * Represents one application in a hidden-notification list: its id, a checkbox state, and its name
 * and file icon, with ShowRules opening its rules editor. The name and icon come from one info
 * lookup at construction. Each is produced through AsyncReadOnlyField.FromSync with a callback
 * that raises PropertyChanged for its property. Unlike the blocked-list row, it carries no
 * user-block flag.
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

    public sealed class HiddenApplicationViewModel : BaseViewModel
    {
        private bool _isChecked = false;
        private readonly AsyncReadOnlyField<ImageSource> _fileIconAsync;
        private readonly AsyncReadOnlyField<string> _applicationNameAsync;

        public HiddenApplicationViewModel(IApplicationInfoProvider applicationInfoProvider, ViewNavigator viewNavigator, ulong applicationId)
        {
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            Guard.ArgumentIsNotNull(viewNavigator);

            ApplicationId = applicationId;
            ShowRules = new DelegateCommand(() => viewNavigator.TryShowApplicationRulesEdit(applicationId));

            // A missing application gives an empty Option. Both producers read it only through
            // Lift, so there is no separate null check here.
            Option<ApplicationInfo> info = applicationInfoProvider.TryGetApplicationInfo(applicationId);

            _applicationNameAsync =
                AsyncReadOnlyField<string>.FromSync(
                    () => info.Lift(app => app.GetApplicationName()).GetStringOrEmpty(),
                    () => RaisePropertyChanged(nameof(ApplicationName)));

            // The icon is requested by executable path. The callback notifies FileIcon, so the
            // bound image updates once Value is available.
            _fileIconAsync =
                AsyncReadOnlyField<ImageSource>.FromSync(
                    () => IconRetriever.GetIcon(info.Lift(app => app.ExecModuleInfo.Path).GetStringOrEmpty()),
                    () => RaisePropertyChanged(nameof(FileIcon)));
        }

        public ulong ApplicationId { get; }

        public ImageSource FileIcon
        {
            get => _fileIconAsync.Value;
        }

        public string ApplicationName
        {
            get => _applicationNameAsync.Value;
        }

        public bool IsChecked
        {
            get => _isChecked;
            // BaseDoNotNotifyAboutConnectingViewModel reads this flag to pick the ids to unhide
            // and to enable UnhideApplications.
            set => SetProperty(ref _isChecked, value, nameof(IsChecked));
        }

        public ICommand ShowRules { get; }
    }
}
