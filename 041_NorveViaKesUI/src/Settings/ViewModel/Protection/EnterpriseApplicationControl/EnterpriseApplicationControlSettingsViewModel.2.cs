/*
 * View model for the enterprise application control settings page, built on a compatibility-layer
 * settings base over the Settings type. The constructor binds each public property name to a
 * selector into Settings, and the properties then read and write through GetValue and SetValue
 * under that same name. Some properties convert between bool and enum values. Commands open the
 * message template editor, the detailed EAC reports, the white and black list rule editors and the
 * registry applications page. Commit is intercepted: when the component is enabled, default deny
 * is on, test mode is off and every white list rule is disabled, it raises a confirmation request
 * instead of committing.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.MessageTemplates;
using NorveVia.Kes.UI.MessageTemplates.Interaction;
using NorveVia.Kes.UI.MessageTemplates.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.UI.Shell.Settings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Settings;

public sealed partial class EnterpriseApplicationControlSettingsViewModel :
    CompatibilityLayerSettingsViewModel<Settings>
{
    /// <summary>
    /// Kept as a field because ShowMessageTemplate runs after construction, while the other
    /// launchers are captured by the command lambdas.
    /// </summary>
    private readonly IMessageTemplatesViewLauncher _messageTemplatesViewLauncher;

    public EnterpriseApplicationControlSettingsViewModel(
        IKesSettingsManager settingsManager,
        IEnterpriseApplicationControlViewLauncher publicViewLauncher,
        IInternalEacViewLauncher viewLauncher,
        Lazy<IViewNavigator> viewNavigator,
        IMessageTemplatesViewLauncher messageTemplatesViewLauncher)
        : base(Guard.EnsureArgumentIsNotNull(settingsManager).EnterpriseApplicationControlSettings, nameof(KesFeatureType.EnterpriseApplicationControl))
    {
        // These three are only checked, not stored; the command lambdas below capture the
        // parameters directly.
        Guard.ArgumentIsNotNull(publicViewLauncher);
        Guard.ArgumentIsNotNull(viewLauncher);
        Guard.ArgumentIsNotNull(viewNavigator);
        _messageTemplatesViewLauncher = Guard.EnsureArgumentIsNotNull(messageTemplatesViewLauncher);

        // Each Bind links a property name to its setting, and the same string key is what the
        // property's GetValue and SetValue use, so both must use the same nameof.
        Bind(nameof(DefaultDenyMode), s => s.DefaultDenyMode.Value);
        Bind(nameof(IsTestMode), s => s.TestMode.Value);
        Bind(nameof(ModuleControlEnabled), s => s.ModuleControl.Value);
        Bind(nameof(IsStrictSignatureCheckEnabled), s => s.UseStrictSignatureCheck.Value);

        Bind(nameof(DenyMessageTemplate), s => s.MessageTemplates.MessageDeny.Value);
        Bind(nameof(ComplainMessageTemplate), s => s.MessageTemplates.ComplainBody.Value);
        Bind(nameof(ComplainSubject), s => s.MessageTemplates.ComplainSubject.Value);
        Bind(nameof(ComplainRecipient), s => s.MessageTemplates.ComplainRecipient.Value);

        // Unlike the Binds above, this passes the Enabled setting itself rather than its Value.
        BindLockedCheck(nameof(IsEnabled), s => s.Enabled);

        // Both template commands share ShowMessageTemplate; the template to edit arrives as the
        // command parameter.
        ShowDenyMessageTemplateCommand = new DelegateCommand<IMessageTemplate>(ShowMessageTemplate);
        ShowComplainMessageTemplateCommand = new DelegateCommand<IMessageTemplate>(ShowMessageTemplate);
        // viewNavigator is Lazy, so the navigator is resolved when the command first runs, not at
        // construction.
        ShowReportCommand = new DelegateCommand(() => viewNavigator.Value.ShowDetailedReports(EventsPaneType.Eac));

        // Each run opens a new committable transaction on the settings and hands it, together with
        // this view model, to the rule editor.
        EditWhiteListRulesCommand = new DelegateCommand(() => viewLauncher.EditWhiteListRules(SettingsMonitor.BeginCommitableTransaction<Settings>(), this));
        EditBlackListRulesCommand = new DelegateCommand(() => viewLauncher.EditBlackListRules(SettingsMonitor.BeginCommitableTransaction<Settings>(), this));
        ShowRegistryApplicationList = new DelegateCommand(() => publicViewLauncher.ShowRegistryApplicationsPage(this));
    }

    public SettingsType SettingsType => SettingsType.Protection;

    public bool DefaultDenyMode
    {
        get { return GetValue<bool>(nameof(DefaultDenyMode)); }
        set { SetValue(nameof(DefaultDenyMode), value); }
    }

    public bool IsTestMode
    {
        // Stored as a TestMode value; only TestMode.Enabled reads as true, and writing false
        // stores TestMode.Disabled.
        get { return GetValue<TestMode>(nameof(IsTestMode)) == TestMode.Enabled; }
        set { SetValue(nameof(IsTestMode), value ? TestMode.Enabled : TestMode.Disabled); }
    }

    public bool ModuleControlEnabled
    {
        // Any stored mode other than Disabled reads as true.
        get { return GetValue<ModuleControlMode>(nameof(ModuleControlEnabled)) != ModuleControlMode.Disabled; }
        set
        {
            // Enabling needs confirmation: the write happens only inside the callback handed to
            // Raise. Disabling is applied at once.
            if (value)
            {
                ModuleControlEnabledConfirmation.Raise(() =>
                {
                    SetValue(nameof(ModuleControlEnabled), ModuleControlMode.Enabled);
                });
            }
            else
            {
                SetValue(nameof(ModuleControlEnabled), ModuleControlMode.Disabled);
            }
        }
    }

    public bool IsStrictSignatureCheckEnabled
    {
        get => GetValue<bool>(nameof(IsStrictSignatureCheckEnabled));
        set => SetValue(nameof(IsStrictSignatureCheckEnabled), value);
    }

    /// <summary>
    /// The deny template is read-only when its setting is mandatory.
    /// </summary>
    public bool DenyMessageTemplateIsReadonly => Settings.MessageTemplates.MessageDeny.Mandatory;

    public string DenyMessageTemplate
    {
        get { return GetValue<string>(nameof(DenyMessageTemplate)); }
        set { SetValue(nameof(DenyMessageTemplate), value); }
    }

    /// <summary>
    /// The complain fields are read-only together if any one of body, recipient or subject is
    /// mandatory.
    /// </summary>
    public bool ComplainMessageTemplateIsReadonly =>
        Settings.MessageTemplates.ComplainBody.Mandatory ||
        Settings.MessageTemplates.ComplainRecipient.Mandatory ||
        Settings.MessageTemplates.ComplainSubject.Mandatory;

    public string ComplainMessageTemplate
    {
        get { return GetValue<string>(nameof(ComplainMessageTemplate)); }
        set { SetValue(nameof(ComplainMessageTemplate), value); }
    }

    public string ComplainSubject
    {
        get { return GetValue<string>(nameof(ComplainSubject)); }
        set { SetValue(nameof(ComplainSubject), value); }
    }

    public string ComplainRecipient
    {
        get { return GetValue<string>(nameof(ComplainRecipient)); }
        set { SetValue(nameof(ComplainRecipient), value); }
    }

    public ICommand ShowDenyMessageTemplateCommand { get; }
    public ICommand ShowComplainMessageTemplateCommand { get; }
    public ICommand ShowReportCommand { get; }
    public ICommand EditWhiteListRulesCommand { get; }
    public ICommand EditBlackListRulesCommand { get; }

    public ICommand ShowRegistryApplicationList { get; }

    /// <summary>
    /// Raised by the ModuleControlEnabled setter before module control is turned on.
    /// </summary>
    public ConfirmationRequest ModuleControlEnabledConfirmation { get; } = new();

    /// <summary>
    /// Raised by Commit in place of committing, with an empty InteractionObject.
    /// </summary>
    public InteractionRequest<InteractionObject> BlacklistRulesDisabledConfirmationRequest { get; } = new();

    /// <summary>
    /// Example: component enabled, default deny on, test mode off and all three white list rules
    /// Disabled gives true, so the request is raised and base.Commit is not called here. With test
    /// mode on, the check is false and the commit goes ahead.
    /// </summary>
    public override void Commit()
    {
        if (AllBlackListRulesDisabled())
        {
            BlacklistRulesDisabledConfirmationRequest.Raise(new InteractionObject());
        }
        else
        {
            base.Commit();
        }
    }

    private void ShowMessageTemplate(IMessageTemplate messageTemplate)
    {
        // Navigation parameters are passed only when the template is an EditTemplateAction with a
        // NavigationParameters delegate; otherwise null is passed.
        _messageTemplatesViewLauncher.ShowMessageTemplateEditorPage(
            messageTemplate, (messageTemplate as EditTemplateAction)?.NavigationParameters?.Invoke());
    }

    private bool AllBlackListRulesDisabled()
    {
        // Read once so that the traced value is the same one used in the check.
        var isComponentEnabled = IsEnabled;
        // && short-circuits, so the white list rules are enumerated only when the first three
        // conditions hold.
        var result = isComponentEnabled &&
                     DefaultDenyMode &&
                     !IsTestMode &&
                     CheckAllWhiteListRulesDisabled();

        Tracer.TraceMethodInfo($"{result}, isComponentEnabled = {isComponentEnabled}");
        return result;

    }

    private bool CheckAllWhiteListRulesDisabled()
    {
        // All returns true for an empty list, so having no white list rules counts as all
        // disabled.
        var result = Settings.WhiteListRules.Value.All(rule => rule.State == RuleState.Disabled);
        Tracer.TraceMethodInfo($" rules disabled: [{result}]");
        return result;
    }
}
