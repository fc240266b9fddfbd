using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl.Services
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings;

    /// <summary>
    /// Opens the pages of the application control settings: rule lists, the rule editor and the criteria pages.
    /// </summary>
    public interface IInternalEacViewLauncher
    {
        void EditWhiteListRules(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel);

        void EditBlackListRules(ICommitableConfigurableValue<Settings> settings, IDefferedChangesViewModel defferedChangesViewModel);

        void EditRule(RuleContext ruleContext, Action<Rule, CustomCategory> commitCallback);

        void AddCriterion(CriteriaOptions options, Action<ICollection<Criterion>> commitAction);

        void SelectCriteriaFromFile(DirectorySourceSettings directorySettings, Action<ICollection<Criterion>> commitAction);

        void PreviewCriteriaPage(IEnumerable<Criterion> criteria, Action<ICollection<Criterion>> commitAction);

        void SelectKlCategories(Action<ICollection<string>> commitAction, Criterion criterion);

        void SelectCustomCriteria(Action<Criterion> commitAction);

        void EditFileCriterion(Criterion criterion, Action<Criterion> commitAction);

        void GoBackToEditRulePage();
    }
}
