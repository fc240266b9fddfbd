/*
 * View model for the adaptive anomalies control settings page. It binds the enabled flag and the
 * deny and complain message template fields to the settings object, and it wraps a heuristics
 * collection view model whose property changes it relays as its own sync, read-only and
 * pending-change state. Commit snapshots the changed heuristics and merges them into the settings'
 * heuristic groups through ApplySettings, then applies the monitor's changes. Discard reverts both
 * sources, and after either call every bound property is raised again so the view rereads its
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services;
using NorveVia.Kes.UI.MessageTemplates;
using NorveVia.Kes.UI.MessageTemplates.Interaction;
using NorveVia.Kes.UI.MessageTemplates.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.MainWindow.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using Prism.Regions;


// ReSharper disable once CheckNamespace
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.Settings;

    public sealed class AdaptiveAnomaliesControlSettingsViewModel
        : SettingsViewModelBase<Settings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware, INavigationAware
    {
        private readonly HeuristicsCollectionViewModel _heuristics;
        private readonly DelegateCommand _confirmRulesUpdateCommand;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly IAdaptiveAnomaliesControlViewLauncher _viewLauncher;
        private readonly IMessageTemplatesViewLauncher _messageTemplatesViewLauncher;

        public AdaptiveAnomaliesControlSettingsViewModel(IHeuristicGroupsProvider heuristicGroupsProvider,
            IKesSettingsManager settingsManager,
            ProductUrlProvider productUrlProvider,
            IAdaptiveAnomaliesControlViewLauncher viewLauncher,
            IMessageTemplatesViewLauncher messageTemplatesViewLauncher)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager, null, nameof(settingsManager)).AdaptiveAnomaliesControlSettings, "AdaptiveAnomaliesControl")
        {
            Guard.ArgumentIsNotNull(heuristicGroupsProvider, null, nameof(heuristicGroupsProvider));
            Guard.ArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            _messageTemplatesViewLauncher = Guard.EnsureArgumentIsNotNull(messageTemplatesViewLauncher, null, nameof(messageTemplatesViewLauncher));
            // SettingsMonitor here resolves to the private typed property declared below, so the
            // heuristics collection shares this page's compatibility-layer monitor.
            _heuristics = new HeuristicsCollectionViewModel(heuristicGroupsProvider, SettingsMonitor, Tracer);
            _heuristics.PropertyChanged += OnHeuristicsPropertyChanged;
            _productUrlProvider = productUrlProvider;
            _viewLauncher = viewLauncher;

            _confirmRulesUpdateCommand = new DelegateCommand(SyncHeuristics, () => CanSync);
            // Changes to the settings monitor and to the heuristics (see
            // OnHeuristicsPropertyChanged) both raise HasUncommitedChanges, because that property
            // combines the two sources.
            SettingsMonitor.HasChangesChanged += (_, __) => RaisePropertyChanged(nameof(HasUncommitedChanges));
            // The rules list page receives the same heuristics collection instance, so edits made
            // there show up in this page's change and sync state.
            EditRulesCommand = new DelegateCommand(() => _viewLauncher.ShowRulesListPage(_heuristics, this));
            ShowDenyMessageTemplate = new DelegateCommand<IMessageTemplate>(ShowMessageTemplate);
            ShowComplainMessageTemplate = new DelegateCommand<IMessageTemplate>(ShowMessageTemplate);
            Bind(nameof(IsEnabled), s => s.Enabled.Value);
            Bind(nameof(DenyMessageTemplate), s => s.MessageTemplates.MessageDeny.Value);
            Bind(nameof(ComplainMessageTemplate), s => s.MessageTemplates.ComplainBody.Value);
            Bind(nameof(ComplainSubject), s => s.MessageTemplates.ComplainSubject.Value);
            Bind(nameof(ComplainRecipient), s => s.MessageTemplates.ComplainRecipient.Value);
        }

        public bool DenyMessageTemplateIsReadonly => Settings.MessageTemplates.MessageDeny.Mandatory;

        /// <summary>
        /// The operating mode is editable only while neither the heuristic groups nor any of the
        /// four message template fields is mandatory.
        /// </summary>
        public bool CanSetOperatingMode => !Settings.HeuristicGroups.Mandatory && !DenyMessageTemplateIsReadonly && !ComplainMessageTemplateIsReadonly;

        public bool NotifyOnly { get; set; }

        public string DenyMessageTemplate
        {
            get => GetValue<string>(nameof(DenyMessageTemplate));
            set => SetValue(nameof(DenyMessageTemplate), value);
        }

        /// <summary>
        /// The complain template counts as read-only as soon as any one of its body, recipient or
        /// subject fields is mandatory.
        /// </summary>
        public bool ComplainMessageTemplateIsReadonly => Settings.MessageTemplates.ComplainBody.Mandatory || Settings.MessageTemplates.ComplainRecipient.Mandatory || Settings.MessageTemplates.ComplainSubject.Mandatory;

        public string ComplainMessageTemplate
        {
            get => GetValue<string>(nameof(ComplainMessageTemplate));
            set => SetValue(nameof(ComplainMessageTemplate), value);
        }

        public string ComplainSubject
        {
            get => GetValue<string>(nameof(ComplainSubject));
            set => SetValue(nameof(ComplainSubject), value);
        }

        public string ComplainRecipient
        {
            get => GetValue<string>(nameof(ComplainRecipient));
            set => SetValue(nameof(ComplainRecipient), value);
        }

        /// <summary>
        /// The confirm command uses this as its CanExecute, so it is re-queried whenever NeedSync
        /// or IsReadonly is reported as changed.
        /// </summary>
        public bool CanSync => NeedSync && !IsReadonly;

        public bool NeedSync => _heuristics.NeedSync;

        public bool IsReadonly => _heuristics.IsReadonly;

        public bool IsLoading => _heuristics.IsLoading;

        public ICommand ConfirmRulesUpdateCommand => _confirmRulesUpdateCommand;
        public ICommand EditRulesCommand { get; }
        public ICommand ShowDenyMessageTemplate { get; }
        public ICommand ShowComplainMessageTemplate { get; }

        /// <summary>
        /// A new Lazy is built on every read, and the provider's method is passed as the factory,
        /// so the URL is looked up only when Value is first read on that instance.
        /// </summary>
        protected override Lazy<string> HelpUri => new Lazy<string>(_productUrlProvider.HelpURLAdaptiveAnomaliesControl);

        public bool HasUncommitedChanges => _heuristics.HasChanges || SettingsMonitor.HasChanges;

        public bool SaveInProgress => SettingsMonitor.SaveInProgress;

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
            => new MainWindowVisualStateConfiguration(MainWindowVisualState.OnlyContent, this);

        public void Commit()
        {
            // ToArray takes the changed heuristics before Discard runs, so the settings update
            // below works on this snapshot whatever Discard does to the collection.
            var heuristics = _heuristics.GetChangedHeuristics().ToArray();
            _heuristics.Discard();
            ApplySettings(settings => UpdateTaskSettings(heuristics, settings));
            SettingsMonitor.ApplyChanges();
            RaiseAllPropertiesChanged();
        }

        public void Discard()
        {
            _heuristics.Discard();
            SettingsMonitor.RevertChanges();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Returning true lets an existing instance be reused, and OnNavigatedTo refreshes all
        /// bindings each time the page is shown.
        /// </summary>
        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext) => RaiseAllPropertiesChanged();

        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Merges each changed heuristic into its group, matched by GroupId. An unknown group is
        /// created with just that heuristic and appended. In an existing group, any heuristic with
        /// the same Id is removed and the new one appended. For example, with group 3 holding
        /// heuristics 1 and 2, a changed heuristic 2 leaves 1 followed by the new 2. Two changes
        /// for the same new group work because the first appends the group before the second
        /// lookup.
        /// </summary>
        private void UpdateTaskSettings(IEnumerable<HeuristicInfoViewModel> heuristics, Settings settings)
        {
            foreach (var heuristic in heuristics)
            {
                var group = settings.HeuristicGroups.Value.FirstOrDefault(g => g.Id == heuristic.GroupId);
                if (group == null)
                {
                    group = new HeuristicGroup
                    {
                        Id = heuristic.GroupId,
                    };
                    group.Heuristics.Add(heuristic.TransformToHeuristic());
                    settings.HeuristicGroups.Value.Add(group);
                }
                else
                {
                    group.Heuristics.RemoveAll(h => h.Id == heuristic.Id);
                    group.Heuristics.Add(heuristic.TransformToHeuristic());
                }
            }
        }

        /// <summary>
        /// Property names other than the three handled here are ignored.
        /// </summary>
        private void OnHeuristicsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(HeuristicsCollectionViewModel.NeedSync):
                    RaisePropertyChanged(nameof(NeedSync));
                    RaisePropertyChanged(nameof(CanSync));
                    _confirmRulesUpdateCommand.RaiseCanExecuteChanged();
                    break;
                case nameof(HeuristicsCollectionViewModel.HasChanges):
                    RaisePropertyChanged(nameof(HasUncommitedChanges));
                    break;
                case nameof(HeuristicsCollectionViewModel.IsReadonly):
                    RaisePropertyChanged(nameof(IsReadonly));
                    RaisePropertyChanged(nameof(CanSync));
                    _confirmRulesUpdateCommand.RaiseCanExecuteChanged();
                    break;
            }
        }

        private void ShowMessageTemplate(IMessageTemplate messageTemplate)
        {
            // Only an EditTemplateAction can carry navigation parameters. Any other template, or a
            // missing delegate, passes null to the editor page.
            var navigationParameters = (messageTemplate as EditTemplateAction)?.NavigationParameters?.Invoke();
            _messageTemplatesViewLauncher.ShowMessageTemplateEditorPage(messageTemplate, navigationParameters);
        }

        private void SyncHeuristics() => _heuristics.SyncHeuristics();

        /// <summary>
        /// Hides the base property with a cast to the compatibility-layer interface. If the base
        /// monitor is of another type, the cast throws InvalidCastException on first use.
        /// </summary>
        private new ICompatibilityLayerSettings<Settings> SettingsMonitor => (ICompatibilityLayerSettings<Settings>)base.SettingsMonitor;

        /// <summary>
        /// Tree model with one root per heuristic group and that group's heuristics as children.
        /// Roots are ordered by group id but shown as the group name taken from the group's first
        /// heuristic.
        /// </summary>
        private sealed class AdaptiveAnomaliesTreeModel : ITreeModel
        {
            private readonly IDictionary<string, HeuristicInfoViewModel[]> _heuristicGroups;

            internal AdaptiveAnomaliesTreeModel(ICollection<HeuristicInfoViewModel> heuristics)
            {
                // The grouping is materialised once, while Roots stays a deferred query over that
                // array and is re-sorted each time it is enumerated.
                var groups = heuristics.GroupBy(h => h.GroupId).ToArray();
                Roots = groups.OrderBy(g => g.Key).Select(g => g.First().GroupName);
                // Children are keyed by group name, so distinct group ids must have distinct
                // names: ToDictionary throws ArgumentException on a duplicate key.
                _heuristicGroups = groups.ToDictionary(g => g.First().GroupName, g => g.ToArray());
            }

            public IEnumerable Roots { get; private set; }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public IEnumerable GetChildren(object parent)
            {
                Guard.ArgumentIsNotNull(parent, null, nameof(parent));
                // A null parent fails the guard. Any parent that is not a string, such as a
                // heuristic leaf, or a name that has no entry, yields an empty sequence, so leaves
                // have no children.
                return parent is string key ? _heuristicGroups.GetValueOrDefault(key) ?? Enumerable.Empty<HeuristicInfoViewModel>() : Enumerable.Empty<HeuristicInfoViewModel>();
            }
        }
    }
}
