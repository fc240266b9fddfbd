/*
 * Base class for settings screens that list applications whose device-access notifications are
 * hidden and unhide the checked ones. Unlike the blocked list, rows are loaded in Activate, after
 * the subclass's settings-changed handler is attached. Each activation checks only the stored
 * default id. The handler reads the hidden ids again from the subclass, not from the event
 * arguments, and keeps checks on ids that are still present. Rows come from a factory closure over
 * the info provider and the navigator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Common;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.WebCam
{
    /// <summary>
    /// Базовая ViewModel которая показывает приложения, для которых мы не показываем уведомления об обращении каких-либо приложений к веб-камере
    /// </summary>
    public abstract class BaseDoNotNotifyAboutConnectingViewModel : BaseViewModel, IActivationAware
    {
        public ObservableCollection<HiddenApplicationViewModel> Applications { get; } =
            new ObservableCollection<HiddenApplicationViewModel>();

        protected BaseDoNotNotifyAboutConnectingViewModel(WebcamControlManager webcamControlManager, IApplicationInfoProvider applicationInfoProvider, ViewNavigator viewNavigator, ulong defaultSelected)
        {
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            Guard.ArgumentIsNotNull(viewNavigator);

            WebcamController = webcamControlManager
                .EnsureArgumentIsNotNull();

            _defaultSelected = defaultSelected;
            // This flag is set on the shared manager at construction. Both subclasses' unhide
            // overrides make their per-id calls and then call ApplyChanges once.
            WebcamController.IsBulkApply = true;

            _hiddenApplicationViewModelFactory = (appId) => new HiddenApplicationViewModel(applicationInfoProvider, viewNavigator, appId);

            UnhideApplications =
                new RelayCommand<HiddenApplicationViewModel>(
                    (vm) =>
                    {
                        // The parameter is ignored, and every checked row is unhidden. The rows
                        // change only when SettingsChanged comes back through the subscribed
                        // handler.
                        var hiddenApps = Applications.Where(app => app.IsChecked).ToList();
                        UnhideSelectedApplications(hiddenApps.Select(a => a.ApplicationId));
                    },
                    (vm) => Applications.Count(app => app.IsChecked) > 0);
        }

        public void Activate()
        {
            SubscribeEvents();

            // Every Activate replaces the rows, so checks from an earlier activation give way to
            // _defaultSelected. Because the handler is subscribed first, a settings change after
            // subscription triggers a reload.
            LoadApplications(GetHidedPrograms(), new []{_defaultSelected});
        }

        public void Deactivate()
        {
            UnsubscribeEvents();
        }

        public ICommand UnhideApplications { get; }

        public WebcamControlManager WebcamController { get; }

        protected abstract IEnumerable<ulong> GetHidedPrograms();

        protected void OnProgramNotificationChanged(Object sender, EventArgs e)
        {
            InUiAsync(() =>
            {
                // EventArgs carries no ids here, so the hidden list is read again. If nothing is
                // checked, {0} is passed, which selects nothing.
                var checkedApps = Applications.Where(a => a.IsChecked).Select(a => a.ApplicationId).ToList();
                var hidedPrograms = GetHidedPrograms();
                LoadApplications(hidedPrograms, checkedApps.Count > 0 ? checkedApps : new List<ulong>{ 0 });
            });
        }
        
        protected abstract void UnhideSelectedApplications(IEnumerable<ulong> applicationIds);

        protected abstract void SubscribeEvents();

        protected abstract void UnsubscribeEvents();

        private readonly Func<ulong, HiddenApplicationViewModel> _hiddenApplicationViewModelFactory;

        private readonly ulong _defaultSelected;
        
        private void TrySelectApplication(ulong applicationId)
        {
            // 0 is the no-selection marker, used both as a default and for a reload with nothing
            // checked.
            if (applicationId == 0)
                return;

            // Only the first row with this id is checked, and an id that is not listed is ignored.
            HiddenApplicationViewModel app = Applications.FirstOrDefault(app => app.ApplicationId == applicationId);

            if (app != null)
            {
                app.IsChecked = true;
            }
        }

        private void LoadApplications(IEnumerable<ulong> applications, IEnumerable<ulong> selectedApplications)
        {
            // Every load creates new row objects, so earlier checks survive only through
            // selectedApplications.
            Applications.Clear();

            Applications.AddRange(applications.Select(_hiddenApplicationViewModelFactory));

            foreach (var appId in selectedApplications)
            {
                TrySelectApplication(appId);
            }
        }
    }
}
