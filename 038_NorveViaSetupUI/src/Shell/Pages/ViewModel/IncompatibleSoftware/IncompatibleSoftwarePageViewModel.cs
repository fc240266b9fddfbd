/*
 * Drives a page listing applications to be removed before setup goes on. It wraps each entry of
 * the page model's IncompatibleSoft array in an IncompatibleApplication and exposes commands that
 * submit "Next", "Refresh", "Delete" and per-application ids to the action callback. Backend
 * events report removed applications, switches to manual removal, and the opening or closing of
 * three confirmation dialogs. Handlers are attached in OnNavigatedTo and detached in
 * OnNavigatedFrom, so the page reacts only while it is shown. Five derived flags are computed on
 * demand from the collection, and ApplicationListChanged re-raises their notifications after every
 * relevant change.
 */
using System;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Services.BackendEvents;
using NorveVia.Setup.UI.Services.IncompatibleSoftware;
using NorveVia.Setup.UI.Settings;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.IncompatibleSoftware
{
    public sealed class IncompatibleSoftwarePageViewModel : BaseWpfPageViewModel
    {
        public IncompatibleSoftwarePageViewModel([NotNull] IActionCallback callback,
                                                 [NotNull] INotifyBackendModelChangedSubscription notifier,
                                                 [NotNull] INotifyBackendConfirmationActionSubscription confirmationNotifier,
                                                 [NotNull] IWpfPageModelProvider modelProvider,
                                                 [NotNull] IIncompatibleApplicationIsCheckedForRemoveStateHolder stateHolder)
            : base(callback, modelProvider)
        {
            // Only the two notifiers are kept in fields. The callback and model provider go to the
            // base class, and stateHolder is handed to each IncompatibleApplication.
            Guard.ArgumentIsNotNull(notifier, null, "notifier");
            Guard.ArgumentIsNotNull(confirmationNotifier, null, "confirmationNotifier");
            _notifier = notifier;
            _confirmationNotifier = confirmationNotifier;

            HelpLink = new NavigateExternalCommand(() => SubmitAction("AboutIncompatibleSoft"));
            UpdateList = new DelegateCommand(UpdateSoftwareList);
            Continue = new DelegateCommand(ContinueCommand);
            Delete = new DelegateCommand(DeleteCommand);

            KeepIncompatibleSoftwareConfirmation = new InteractionRequest<KeepIncompatibleSoftwareConfirmationViewModel>();
            MustRemoveIncompatibleSoftwareConfirmation = new InteractionRequest<MustRemoveIncompatibleSoftwareConfirmationViewModel>();
            IncompatibleSoftwareDeleteErrorConfirmation = new InteractionRequest<IncompatibleSoftwareDeleteErrorConfirmationViewModel>();

            // The model value must be an IncompatibleSoftwareInfo array. The list keeps the
            // array's order, and every item receives the same PageName, callback and stateHolder.
            var apps = ((IncompatibleSoftwareInfo[])PageModel[WpfModelDataId.IncompatibleSoft]).ToList();
            IncompatibleApplications =
                new ObservableCollection<IncompatibleApplication>(
                    apps.Select(app => new IncompatibleApplication((string)PageModel[WpfModelDataId.PageName],
                                                                   callback, app.ApplicationId,
                                                                   app.ApplicationName,
                                                                   app.CanBeRemovedAutomaticaly, stateHolder)));
        }

        public override void OnNavigatedTo(NavigationContext context)
        {
            // Subscribe comes first, then the derived flags are refreshed, because changes made
            // while the page was inactive raised no notifications here.
            Subscribe();
            ApplicationListChanged(null, null);
            Tracer.TraceInformation(string.Format("Activated IncompatibleSoftwarePage; Soft count={0}",
                                                  IncompatibleApplications.Count));
        }

        public override void OnNavigatedFrom(NavigationContext context)
        {
            // Every handler added in Subscribe is removed here. Calling Subscribe twice without
            // this in between would attach each handler twice and run it twice per event.
            Unsubscribe();
            Tracer.TraceInformation(string.Format("Deactivated IncompatibleSoftwarePage; Soft count={0}",
                                                  IncompatibleApplications.Count));
        }

        public ObservableCollection<IncompatibleApplication> IncompatibleApplications { get; private set; }

        public InteractionRequest<KeepIncompatibleSoftwareConfirmationViewModel> KeepIncompatibleSoftwareConfirmation
        {
            get;
            private set;
        }

        public InteractionRequest<MustRemoveIncompatibleSoftwareConfirmationViewModel>
            MustRemoveIncompatibleSoftwareConfirmation { get; private set; }

        public InteractionRequest<IncompatibleSoftwareDeleteErrorConfirmationViewModel>
            IncompatibleSoftwareDeleteErrorConfirmation { get; private set; }

        /// <summary>
        /// An empty list or nothing checked gives false, and IsBusy forces false during a delete or
        /// a check.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return (IncompatibleApplications.Any(app => app.IsCheckedForRemove) && !IsBusy);
            }
        }

        /// <summary>
        /// All on an empty list returns true, so an empty page reports every application as
        /// manual-only.
        /// </summary>
        public bool AllApplicationsManualyRemove
        {
            get
            {
                return IncompatibleApplications.All(app => !app.CanBeRemovedAutomaticaly);
            }
        }

        /// <summary>
        /// This needs at least one checked item. With two auto-removable apps and none checked it
        /// is false; checking one makes it true.
        /// </summary>
        public bool AllApplicationsAutoRemove
        {
            get
            {
                return (IncompatibleApplications.All(app => app.CanBeRemovedAutomaticaly) &&
                        IncompatibleApplications.Any(app => app.IsCheckedForRemove));
            }
        }

        /// <summary>
        /// This is true only when both kinds are present; a list of one kind, or an empty list,
        /// gives false.
        /// </summary>
        public bool MixedApplicationRemoveMode
        {
            get
            {
                return 
                    (IncompatibleApplications.Any(app => !app.CanBeRemovedAutomaticaly) &&
                     IncompatibleApplications.Any(app => app.CanBeRemovedAutomaticaly));
            }
        }

        /// <summary>
        /// Once mixed and all-manual lists are excluded, this is true only for a non-empty list of
        /// auto-removable apps with none checked. For example, three auto apps with none checked
        /// give true. An empty list gives false, because AllApplicationsManualyRemove is true for
        /// it.
        /// </summary>
        public bool NoneApplicationWillBeRemoved
        {
            get
            {
                return
                    (IncompatibleApplications.All(app => !app.IsCheckedForRemove) &&
                     !MixedApplicationRemoveMode && !AllApplicationsManualyRemove);
            }
        }

        /// <summary>
        /// This is an auto-property without notification, so each writer raises
        /// PropertyChanged("IsBusy") itself. DeleteCommand and SetIncompatibleSoftChecking set it
        /// to true.
        /// </summary>
        public bool IsBusy { get; private set; }

        /// <summary>
        /// It follows the same manual-notification pattern as IsBusy and is set by
        /// SetIncompatibleSoftChecking.
        /// </summary>
        public bool IsCheckingForIncompatibleSoft { get; private set; }

        #region Commands

        public ICommand HelpLink { get; private set; }

        public ICommand UpdateList { get; private set; }

        public ICommand Continue { get; private set; }

        public ICommand Delete { get; private set; }

        #endregion

        /// <summary>
        /// Fires when the backend reports the keep dialog opening or closing. The whole reaction is
        /// run through Executers.InUiSync, and IsOpened chooses between show and close.
        /// </summary>
        private void OnIncompatibleSoftKeepConfirmationStateChanged(object sender, BackendConfirmationEventArgs args)
        {
            Executers.InUiSync(() =>
                {
                    var need2open = args.IsOpened;
                    if (need2open)
                    {
                        ShowKeepIncompatibleSoftwareConfirmation(args.PageId);
                    }
                    else
                    {
                        CloseKeepIncompatibleSoftwareConfirmation();
                    }

                    Tracer.TraceInformation(
                        string.Format("KeepIncompatibleSoftwareConfirmation state changed, isOpened={0}",
                                      need2open));
                });
        }

        private void ShowKeepIncompatibleSoftwareConfirmation(string pageId)
        {
            // The IsRaised check means a repeated open event while the dialog is shown creates no
            // second dialog.
            if (!KeepIncompatibleSoftwareConfirmation.IsRaised)
            {
                // The dialog model gets the page id from the event, not this page's name, so its
                // commands answer under that id.
                KeepIncompatibleSoftwareConfirmation.Raise(new KeepIncompatibleSoftwareConfirmationViewModel(ActionCallback,
                                                                                                             pageId));
            }
        }

        private void CloseKeepIncompatibleSoftwareConfirmation()
        {
            if (KeepIncompatibleSoftwareConfirmation.IsRaised)
            {
                // Closing goes through Handle on the raised interaction object. A close event when
                // nothing is shown is ignored.
                KeepIncompatibleSoftwareConfirmation.InteractionObject.Handle();
            }
        }

        /// <summary>
        /// Opens and closes the must-remove dialog with the same pattern as the keep dialog.
        /// </summary>
        private void OnMustRemoveIncompatibleSoftwareConfirmationStateChanged(object sender,
                                                                              BackendConfirmationEventArgs args)
        {
            Executers.InUiSync(() =>
                {
                    var need2open = args.IsOpened;
                    if (need2open)
                    {
                        ShowMustRemoveIncompatibleSoftwareConfirmation(args.PageId);
                    }
                    else
                    {
                        CloseMustRemoveIncompatibleSoftwareConfirmation();
                    }

                    Tracer.TraceInformation(
                        string.Format(
                            "MustRemoveIncompatibleSoftwareConfirmation state changed, isOpened={0}",
                            need2open));
                });
        }

        private void ShowMustRemoveIncompatibleSoftwareConfirmation(string pageId)
        {
            if (!MustRemoveIncompatibleSoftwareConfirmation.IsRaised)
            {
                MustRemoveIncompatibleSoftwareConfirmation.Raise(new MustRemoveIncompatibleSoftwareConfirmationViewModel(ActionCallback,
                                                                                                                        pageId));
            }
        }

        private void CloseMustRemoveIncompatibleSoftwareConfirmation()
        {
            if (MustRemoveIncompatibleSoftwareConfirmation.IsRaised)
            {
                MustRemoveIncompatibleSoftwareConfirmation.InteractionObject.Handle();
            }
        }

        /// <summary>
        /// The delete-error dialog also needs text. On open, the description is read from the
        /// event's own page model, not from this page's model.
        /// </summary>
        private void OnIncompatibleSoftwareDeleteErrorConfirmationStateChanged(object sender,
                                                                              BackendConfirmationEventArgs args)
        {
            Executers.InUiSync(() =>
                {
                    var need2open = args.IsOpened;
                    if (need2open)
                    {
                        var errorDescription = (string) args.PageModel[WpfModelDataId.IncompatibleSoftDeleteErrorDescription];
                        ShowIncompatibleSoftwareDeleteErrorConfirmation(args.PageId, errorDescription);
                    }
                    else
                    {
                        CloseIncompatibleSoftwareDeleteErrorConfirmation();
                    }

                    Tracer.TraceInformation(
                        string.Format(
                            "IncompatibleSoftwareDeleteErrorConfirmation state changed, isOpened={0}",
                            need2open));
                });
        }

        private void ShowIncompatibleSoftwareDeleteErrorConfirmation(string pageId, string errorDescription)
        {
            // The same one-dialog-at-a-time guard applies here.
            if (!IncompatibleSoftwareDeleteErrorConfirmation.IsRaised)
            {
                IncompatibleSoftwareDeleteErrorConfirmation.Raise(
                    new IncompatibleSoftwareDeleteErrorConfirmationViewModel(ActionCallback, pageId, errorDescription));
            }
        }

        private void CloseIncompatibleSoftwareDeleteErrorConfirmation()
        {
            if (IncompatibleSoftwareDeleteErrorConfirmation.IsRaised)
            {
                IncompatibleSoftwareDeleteErrorConfirmation.InteractionObject.Handle();
            }
        }

        /// <summary>
        /// Items present now get their PropertyChanged handler here; items added later are attached
        /// in IncompatibleApplicationsCollectionChanged.
        /// </summary>
        private void Subscribe()
        {
            IncompatibleApplications.CollectionChanged += IncompatibleApplicationsCollectionChanged;
            foreach (var app in IncompatibleApplications)
            {
                app.PropertyChanged += ApplicationListChanged;
            }

            // These backend model events report a removal and a switch to manual removal, each
            // identified by an application id.
            _notifier.IncompatibleProductRemoved += OnApplicationRemoved;
            _notifier.IncompatibleProductRemoveModeChangedToManual += OnApplicationRemoveModeChangedToManual;

            // The three confirmation dialogs are opened and closed only through these backend
            // events.
            _confirmationNotifier.IncompatibleSoftKeepConfirmationStateChanged +=
                OnIncompatibleSoftKeepConfirmationStateChanged;
            _confirmationNotifier.IncompatibleSoftMustRemoveConfirmationStateChanged +=
                OnMustRemoveIncompatibleSoftwareConfirmationStateChanged;
            _confirmationNotifier.IncompatibleSoftwareDeleteErrorConfirmationStateChanged +=
                OnIncompatibleSoftwareDeleteErrorConfirmationStateChanged;
        }

        private void Unsubscribe()
        {
            IncompatibleApplications.CollectionChanged -= IncompatibleApplicationsCollectionChanged;
            foreach (var app in IncompatibleApplications)
            {
                app.PropertyChanged -= ApplicationListChanged;
            }

            _notifier.IncompatibleProductRemoved -= OnApplicationRemoved;
            _notifier.IncompatibleProductRemoveModeChangedToManual -= OnApplicationRemoveModeChangedToManual;

            _confirmationNotifier.IncompatibleSoftKeepConfirmationStateChanged -=
                OnIncompatibleSoftKeepConfirmationStateChanged;
            _confirmationNotifier.IncompatibleSoftMustRemoveConfirmationStateChanged -=
                OnMustRemoveIncompatibleSoftwareConfirmationStateChanged;
            _confirmationNotifier.IncompatibleSoftwareDeleteErrorConfirmationStateChanged -=
                OnIncompatibleSoftwareDeleteErrorConfirmationStateChanged;
        }

        /// <summary>
        /// Submits "Next" and at once flags the page as busy and checking, without waiting for the
        /// backend's answer.
        /// </summary>
        private void ContinueCommand()
        {
            SubmitAction("Next");
            SetIncompatibleSoftChecking();
        }

        private void DeleteCommand()
        {
            // CanDelete is checked again here, so a call while busy or with nothing checked does
            // nothing.
            if (!CanDelete)
            {
                return;
            }

            Tracer.TraceInformation("Start deleting checked soft");
            // Setting IsBusy also makes CanDelete false, so a second Delete is ignored while
            // IsBusy stays true.
            IsBusy = true;
            RaisePropertyChanged("IsBusy");

            // A single "Delete" action comes before the per-application ids sent in the loop.
            SubmitAction("Delete");

            // The counter i is used only to number the trace lines.
            int i = 1;
            foreach (var app in IncompatibleApplications.ToList()) // делаем копию коллекции
                                                                   // чтобы ее можно было менять в цикле
            {
                Tracer.TraceDebug(string.Format("IncompatibleApplications loop iter #{0}", i));
                ++i;

                // This applies to every item, checked or not, so no selection can change once
                // deletion has started.
                app.CanCheckForRemoving = false;
                // Only items that are checked and not already being removed are sent. For example,
                // with A checked, B unchecked and C checked but already removing, the actions are
                // "Delete" and then only A's id.
                if (!app.IsCheckedForRemove || app.IsRemoving)
                {
                    continue;
                }

                app.IsRemoving = true;
                SubmitAction(app.ApplicationId);
            }
        }

        private void UpdateSoftwareList()
        {
            Tracer.TraceInformation("Start updating soft list");
            // Submits "Refresh" and marks the page as busy and checking, as Continue does.
            SubmitAction("Refresh");
            SetIncompatibleSoftChecking();
        }

        private void OnApplicationRemoveModeChangedToManual(object sender, DataEventArgs<string> eventArgs)
        {
            Executers.InUiSync(() =>
                {
                    Tracer.TraceInformation("Soft remove mode changed to manual, id=" + eventArgs.Value);
                    // The event's id is matched against ApplicationId ignoring case with
                    // invariant-culture rules, through GuardedSingle.
                    IncompatibleApplications.GuardedSingle(app => app.ApplicationId.Equals(eventArgs.Value,
                                                                                           StringComparison
                                                                                               .InvariantCultureIgnoreCase))
                                            .CanBeRemovedAutomaticaly = false;
                    
                    // The derived flags are refreshed explicitly after the flag change.
                    ApplicationListChanged(null, null);
                });
        }

        private void OnApplicationRemoved(object sender, DataEventArgs<string> eventArgs)
        {
            Executers.InUiSync(() =>
                {
                    Tracer.TraceInformation("Soft removed, id=" + eventArgs.Value);
                    var app = IncompatibleApplications.GuardedSingle(a => a.ApplicationId.Equals(eventArgs.Value,
                                                                                                 StringComparison
                                                                                                     .InvariantCultureIgnoreCase));
                    // Removal raises CollectionChanged, which detaches this item's handler and
                    // refreshes the flags. The call below then refreshes them a second time.
                    IncompatibleApplications.Remove(app);

                    ApplicationListChanged(null, null);
                });
        }

        private void IncompatibleApplicationsCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Keeps per-item subscriptions matched to the collection: removed items are detached
            // so they stop triggering refreshes, and added items are attached.
            if (args.OldItems != null)
            {
                foreach (object app in args.OldItems)
                {
                    ((INotifyPropertyChanged)app).PropertyChanged -= ApplicationListChanged;
                }
            }
            if (args.NewItems != null)
            {
                foreach (object app in args.NewItems)
                {
                    ((INotifyPropertyChanged)app).PropertyChanged += ApplicationListChanged;
                }
            }

            Tracer.TraceInformation(string.Format("Soft collection changed: Old soft count={0}, New soft count={1}",
                                                  args.OldItems != null ? args.OldItems.Count : 0,
                                                  args.NewItems != null ? args.NewItems.Count : 0));
            ApplicationListChanged(null, null);
        }

        /// <summary>
        /// Both arguments are ignored, which is why callers can pass null. It raises notifications
        /// for the five derived flags and then traces their current values; the strings must match
        /// the property names exactly.
        /// </summary>
        private void ApplicationListChanged(object sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged("CanDelete");
            RaisePropertyChanged("AllApplicationsManualyRemove");
            RaisePropertyChanged("AllApplicationsAutoRemove");
            RaisePropertyChanged("MixedApplicationRemoveMode");
            RaisePropertyChanged("NoneApplicationWillBeRemoved");

            Tracer.TraceInformation(string.Format("CanDelete={0}, ", CanDelete) +
                                    string.Format("AllApplicationsManualyRemove={0}, ",
                                                  AllApplicationsManualyRemove) +
                                    string.Format("AllApplicationsAutoRemove={0}, ",
                                                  AllApplicationsAutoRemove) +
                                    string.Format("MixedApplicationRemoveMode={0}, ",
                                                  MixedApplicationRemoveMode) +
                                    string.Format("NoneApplicationWillBeRemoved={0}",
                                                  NoneApplicationWillBeRemoved));
        }

        private void SetIncompatibleSoftChecking()
        {
            Tracer.TraceInformation("Start checking for incompatible soft");
            // The flags are set before the notifications so that bindings read the new values.
            IsCheckingForIncompatibleSoft = true;
            IsBusy = true;
            RaisePropertyChanged("IsCheckingForIncompatibleSoft");
            RaisePropertyChanged("IsBusy");
        }

        private readonly INotifyBackendModelChangedSubscription _notifier;
        private readonly INotifyBackendConfirmationActionSubscription _confirmationNotifier;
    }
}
