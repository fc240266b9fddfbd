/*
 * Base class for settings screens that list applications blocked from a device and unblock the
 * checked ones. The constructor builds one BannedApplicationViewModel per id from
 * GetBannedPrograms and pre-checks defaultSelected. Subclasses choose the device by supplying the
 * id list, the user-block test, the unban call and the event wiring. Activate and Deactivate
 * attach and detach the subclass's access-changed handler. That handler rebuilds the rows from the
 * event's ids and keeps checks on ids that are still listed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam
{
    /// <summary>
    /// Базовая ViewModel отображающее список приложений заблокированных веб-камерой
    /// </summary>
    public abstract class BaseBannedApplicationCollectionViewModel : BaseViewModel, IActivationAware
    {
        public const string SelectedApplicationParameter = "defaultSelected";

        public ObservableCollection<BannedApplicationViewModel> Applications { get; } = new ObservableCollection<BannedApplicationViewModel>();

        private readonly Func<ulong, BannedApplicationViewModel> _bannedApplicationViewModelFactory;

        protected BaseBannedApplicationCollectionViewModel(WebcamControlManager webcamController, IApplicationInfoProvider applicationInfoProvider, ViewNavigator viewNavigator, ulong defaultSelected)
        {
            // This must be assigned before LoadApplications at the end of the constructor. The
            // subclass overrides that load calls read WebcamController, and they run before any
            // subclass constructor body.
            WebcamController = webcamController.EnsureArgumentIsNotNull();
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            Guard.ArgumentIsNotNull(viewNavigator);

            // Each new row calls IsDeviceBlockedByUser at creation, so its flag is a snapshot
            // taken at each load.
            _bannedApplicationViewModelFactory = (appId) => new BannedApplicationViewModel(applicationInfoProvider, viewNavigator, appId, IsDeviceBlockedByUser(appId));

            UnbanApplications =
                new RelayCommand<BannedApplicationViewModel>(
                    (vm) =>
                    {
                        // The command parameter is ignored, and every checked row is unbanned.
                        // Applications is not edited here; it is rebuilt when the access-changed
                        // event arrives.
                        var appToUnblock = Applications.Where(app => app.IsChecked).ToList();
                        UnbanWebcamApplications(appToUnblock.Select(a => a.ApplicationId).ToImmutableList());
                    },
                    (vm) => Applications.Count(app => app.IsChecked) > 0);

            // An id of 0 preselects nothing, because TrySelectApplication skips it.
            LoadApplications(GetBannedPrograms(), new []{defaultSelected});
        }

        public ICommand UnbanApplications { get; }

        public void Activate()
        {
            SubscribeEvents();
        }

        public void Deactivate()
        {
            UnsubscribeEvents();
        }

        protected abstract IEnumerable<ulong> GetBannedPrograms();

        protected abstract bool IsDeviceBlockedByUser(ulong appId);

        protected abstract void UnbanWebcamApplications(ImmutableList<ulong> applicationIds);

        protected WebcamControlManager WebcamController { get; }

        protected abstract void SubscribeEvents();

        protected abstract void UnsubscribeEvents();

        protected void OnProgramAccessChanged(Object sender, DataEventArgs<ImmutableList<ulong>> e)
        {
            InUiAsync(() =>
            {
                // Checks are read inside the UI callback, just before the rows are replaced. If
                // nothing is checked, {0} is passed, which selects nothing. Example: with ids 5
                // and 9 checked and an event listing 9 and 12, the rows become 9 and 12, with only
                // 9 checked.
                var checkedApps = Applications.Where(a => a.IsChecked).Select(a => a.ApplicationId).ToList();
                LoadApplications(e.Value, checkedApps.Any() ? checkedApps : new List<ulong>{ 0 });
            });
        }
        
        private void TrySelectApplication(ulong applicationId)
        {
            if (applicationId == 0)
                return;

            // Only the first row with this id is checked, and an id that is not listed is ignored.
            BannedApplicationViewModel app = Applications.FirstOrDefault(app => app.ApplicationId == applicationId);

            if (app != null)
            {
                app.IsChecked = true;
            }
        }

        private void LoadApplications(IEnumerable<ulong> applications, IEnumerable<ulong> selectedApplications)
        {
            // Every load creates new row objects, so earlier IsChecked values survive only through
            // selectedApplications.
            Applications.Clear();

            Applications.AddRange(applications.Select(_bannedApplicationViewModelFactory));

            foreach (var appId in selectedApplications)
            {
                TrySelectApplication(appId);
            }
        }
    }
}
