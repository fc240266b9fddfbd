/*
 * Binds the file and registry monitoring rules held in settings to a list of RuleItemViewModel
 * rows, reading and writing them through RulesContext on the shared configurable settings value.
 * Edits run in a commitable transaction opened by the view launcher. Enabled toggles and list
 * changes go straight into settings through Configure, and OnConfirm commits them. Import and
 * export pass rules through the settings importer and exporter, and imported rules with repeated
 * names get a numeric postfix before the base class adds them. The Configured handler is attached
 * only between OnNavigatedTo and OnNavigatedFrom, so those calls must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;
using NorveVia.Kes.UI.SystemIntegrityMonitor.Services;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;
using Prism.Regions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.SystemIntegrityMonitor
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.Settings;

    public sealed class RulesListViewModel : ItemListViewModelBase<RuleItemViewModel, FileAndRegistryMonitorRule>
    {
        public RulesListViewModel(
            BackNavigationService backNavigationService,
            IPasswordAllowanceChecker passwordAllowanceChecker,
            ISystemIntegrityMonitorViewLauncher viewLauncher,
            ICommitableConfigurableValue<Settings> settings,
            RulesContext rulesContext,
            ISettingsImporter importer,
            ISettingsExporter exporter)
            : base(backNavigationService, passwordAllowanceChecker, "SystemIntegrityMonitor")
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, null, nameof(viewLauncher));
            _rulesContext = Guard.EnsureArgumentIsNotNull(rulesContext, null, nameof(rulesContext));
            _settings = Guard.EnsureArgumentIsNotNull(settings, null, nameof(settings));
            _importer = Guard.EnsureArgumentIsNotNull(importer, null, nameof(importer));
            _exporter = Guard.EnsureArgumentIsNotNull(exporter, null, nameof(exporter));

            // Sets the initial read-only state from the rules lock before the page is shown;
            // OnSettingsChangedCore refreshes it afterwards.
            UpdateIsReadOnly();
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);
            // Attached here and detached in OnNavigatedFrom, so confirm availability is
            // recalculated only while the page is shown; navigating to the page twice without
            // leaving it would attach the handler twice.
            _settings.Configured += OnSettingsConfigured;
        }

        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
            base.OnNavigatedFrom(navigationContext);
            _settings.Configured -= OnSettingsConfigured;
        }

        /// <summary>
        /// Pending changes are taken from the settings wrapper rather than from the visible rows,
        /// so edits made through Configure count as changes.
        /// </summary>
        protected override bool HasChanges => _settings.HasChanges;

        /// <summary>
        /// Открывает окно для редактирования правила.
        /// </summary>
        /// <param name="rule">Правило, которое необходимо отредактировать.</param>
        /// <param name="commitCallback">Обработчик завершения редактирования правила.</param>
        protected override void EditListItem(FileAndRegistryMonitorRule rule, Action<FileAndRegistryMonitorRule> commitCallback)
        {
            // Passes the names of every rule currently in settings to the editor, together with
            // the on-demand scope flag; the editor works on a transaction begun from the same
            // settings, and commitCallback receives the edited rule.
            var existingRuleNames = _rulesContext.GetRulesFromSettings(_settings.Value).Select(item => item.Name).ToArray();
            _viewLauncher.EditRule(_settings.BeginCommitableTransaction(), rule, existingRuleNames, _rulesContext.IsOnDemandScope, commitCallback);
        }

        /// <summary>
        /// Получить список правил в настройках.
        /// </summary>
        /// <returns>Список правил.</returns>
        protected override IList<FileAndRegistryMonitorRule> GetSettingsItemList()
            => _rulesContext.GetRulesFromSettings(_settings.Value);

        /// <summary>
        /// Применить список правил.
        /// </summary>
        /// <param name="change">Метод, изменяющий список правил.</param>
        protected override void ApplySettingsItemList(Action<IList<FileAndRegistryMonitorRule>> change)
            => _settings.Configure(s => change(_rulesContext.GetRulesFromSettings(s)));

        protected override bool IsEqualByKeyFields(RuleItemViewModel item1, RuleItemViewModel item2)
            => item1.EqualTo(item2);

        protected override FileAndRegistryMonitorRule ConvertListItemToSettingsItem(RuleItemViewModel listItem)
            => listItem.GetRule();

        /// <summary>
        /// Each row captures the monitoring mode value current when it is created; rows built
        /// earlier keep the value they were given.
        /// </summary>
        protected override RuleItemViewModel ConvertSettingsItemToListItem(FileAndRegistryMonitorRule settingsItem)
            => new RuleItemViewModel(settingsItem, _settings.Value.MonitoringMode.Value);

        /// <summary>
        /// Wraps the rule name in brackets, so a rule named Temp is shown as "[Temp]".
        /// </summary>
        protected override string ListItemToString(RuleItemViewModel listItem)
            => "[" + listItem.Name + "]";

        protected override string GetSettingsName()
            => "SystemIntegrityMonitor.Rule";

        /// <summary>
        /// Применяет настройки.
        /// </summary>
        protected override void OnConfirm()
            => _settings.Commit();

        protected override void OnItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<RuleItemViewModel> e)
        {
            base.OnItemPropertyChanged(sender, e);

            // Only the Enabled property is written back into settings here; other property changes
            // get only the base handling.
            if (e.PropertyName == nameof(RuleItemViewModel.Enabled))
            {
                _settings.Configure(s =>
                {
                    // Settings rules are matched to the row by comparing their Id with the row's
                    // Guid using ordinal comparison.
                    var elements = _rulesContext.GetRulesFromSettings(s).Where(rule => rule.Id.Equals(e.Item.Guid, StringComparison.Ordinal)).ToList();

                    // The flag is copied only when exactly one rule matches; with zero or several
                    // matches settings stay unchanged and a warning lists the Ids that were found.
                    if (elements.Count == 1)
                    {
                        elements[0].Enabled = e.Item.Enabled;
                    }
                    else
                    {
                        Tracer.TraceWarning($"The number of expected items is 1, but it is not. Guid={e.Item.Guid}, rules={elements.Select(rule => rule.Id).Dump()}");
                    }
                });
            }
        }

        /// <summary>
        /// Фильтр для диалога сохранения файла списка правил.
        /// </summary>
        public static string FileExtension { get; } = "|*.xml";

        /// <summary>
        /// Экспортирует список правил в файл.
        /// </summary>
        /// <param name="exportingItems">Список правил для экспорта.</param>
        /// <param name="filePath">Путь до файла со списком правил.</param>
        protected override void Export(ICollection<RuleItemViewModel> exportingItems, string filePath)
        {
            // Rows are turned back into settings rules through GetRule before the exporter writes
            // them to filePath.
            var rules = exportingItems.Select(this.ConvertListItemToSettingsItem).ToList();

            _exporter.ExportFileAndRegistryMonitorRules(filePath, rules);
        }

        /// <summary>
        /// Импортирует список элементов из файла.
        /// </summary>
        /// <param name="filePath">Путь до файла со списком правил.</param>
        /// <param name="importedItems">Список импортированных правил.</param>
        /// <returns>Код результата.</returns>
        protected override ResultCode Import(string filePath, out List<RuleItemViewModel> importedItems)
        {
            // Assigned first so the out parameter holds an empty list when the importer returns
            // anything other than sOk.
            importedItems = new List<RuleItemViewModel>();

            IList<FileAndRegistryMonitorRule> rules = new List<FileAndRegistryMonitorRule>();
            // The importer fills the rules list through the ref parameter and returns a result
            // code, which is passed on unchanged.
            var result = _importer.ImportFileAndRegistryMonitorRules(filePath, ref rules);

            if (result == ResultCode.sOk)
            {
                importedItems = rules.Select(this.ConvertSettingsItemToListItem).ToList();
            }

            return result;
        }

        /// <summary>
        /// Применяет импортированный список правил.
        /// </summary>
        /// <param name="items">Коллекция импортированных результатов.</param>
        protected override void OnImportedItems(IEnumerable<RuleItemViewModel> items)
        {
            // Duplicate names are renamed before the base class handles the imported rows.
            AddPostfixForDuplicates(items);

            base.OnImportedItems(items);
        }

        protected override void OnSettingsChangedCore() => UpdateIsReadOnly();

        /// <summary>
        /// Builds the postfix appended to a duplicate name, e.g. 2 gives " (2)".
        /// </summary>
        private readonly Func<int, string> _postfix = i => $" ({i})";

        /// <summary>
        /// Groups the imported rows by name and leaves the first row of each group as it is; every
        /// other row gets the first postfix, counting up from its position, whose full name is not
        /// already in items. For three rows named A, the third is checked against "A (1)" and the
        /// second against "A (2)".
        /// </summary>
        private void AddPostfixForDuplicates(IEnumerable<RuleItemViewModel> items)
        {
            var equalNameGroups = items.GroupBy(i => i.Name);

            foreach (var equalNameGroup in equalNameGroups)
            {
                // 1 item must remain without changes
                var equalNameItems = equalNameGroup.ToArray();
                // Starting at 1 skips one row per group, so a name that appears once is never
                // changed.
                for (int i = 1; i < equalNameItems.Length; i++)
                {
                    // Rows are taken from the end of the group, so the postfix numbers rise toward
                    // the front.
                    var itemNow = equalNameItems[equalNameItems.Length - i];
                    // need to unique component
                    for (int indexForPostfix = i;; indexForPostfix++)
                    {
                        // The candidate index starts at i and grows until no row in items has that
                        // name under current-culture comparison; the loop ends only when a free
                        // name is found.
                        if (!items.Contains(item => item.Name.Equals($"{itemNow.Name}" + _postfix(indexForPostfix),
                            StringComparison.CurrentCulture)))
                        {
                            itemNow.AddPostfixAfterName(_postfix(indexForPostfix));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One settings value shared by editing, toggling, import and confirm; every change goes
        /// through it.
        /// </summary>
        private readonly ICommitableConfigurableValue<Settings> _settings;
        private readonly ISystemIntegrityMonitorViewLauncher    _viewLauncher;
        private readonly RulesContext                           _rulesContext;
        private readonly ISettingsImporter                      _importer;
        private readonly ISettingsExporter                      _exporter;

        private void UpdateIsReadOnly()
        {
            // The list is read-only whenever the rules context reports it is locked.
            IsReadOnly = _rulesContext.IsLocked();
        }

        /// <summary>
        /// Any settings change only re-evaluates whether Confirm can be used.
        /// </summary>
        private void OnSettingsConfigured() => RaiseCanConfirmChanged();
    }
}
