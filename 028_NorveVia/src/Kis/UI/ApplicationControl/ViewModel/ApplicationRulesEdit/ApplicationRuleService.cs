/*
 * Ties rule view models to the identity of one application by passing that application's Id and
 * ParentID to ApplicationRuleFactory for each conversion or initialization. The HIPS settings, the
 * resources and the application's restriction group are captured once at construction and shared
 * by every call.
 */
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.ApplicationControl.PlatformMessages;
using NorveVia.Kis.UI.WebFiltering.Eka.Engines.WebAnalysis.Categories;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ExclusionsViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Notifiers;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Collections.CheckableTreeItems;
using NorveVia.UI.Framework.Eka.Extensions.Ranges;
using NorveVia.UI.Framework.Eka.Extensions.Mutable;
using NorveVia.UI.Framework.Eka.Ranges;
using NorveVia.UI.Framework.Fluent;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Notifiers;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.View.RuleApplicationEdit;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Extensions.Collections;
using NorveVia.Kis.UI.Services.Settings;
using OperatingSystem = NorveVia.Platform.NativeInterop.Enums.OperatingSystem;
using NorveVia.Kis.UI.ApplicationControl.View.Resources;
using NorveVia.UI.Framework.Eka.Extensions.Enums;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Model;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

public class ApplicationRuleService
{
    private readonly ApplicationRuleFactory _applicationRuleFactory;

    protected readonly CHipsSettings HipsSettings;
    /// <summary>
    /// The constructor always wraps a non-null application in Some, so Application.Value is
    /// available in every member.
    /// </summary>
    protected readonly Option<Application> Application;
    protected readonly HipsResources Resources;
    protected readonly RestrictionGroup RestrictionGroup;

    public ApplicationRuleService(CHipsSettings hipsSettings, HipsResources hipsResources, Application application)
    {
        Guard.ArgumentIsNotNull(hipsSettings, argumentName: nameof(hipsSettings));
        Guard.ArgumentIsNotNull(hipsResources, argumentName: nameof(hipsResources));
        Guard.ArgumentIsNotNull(application, argumentName: nameof(application));

        HipsSettings = hipsSettings;
        Resources = hipsResources;
        Application = Option.Some(application);
        RestrictionGroup = HipsSettings.GetRestrictionGroup(appId: application.Id);

        _applicationRuleFactory = new ApplicationRuleFactory(Resources);
    }

    /// <summary>
    /// The query is deferred, so each enumeration reruns the filter over vRuleList and builds new
    /// ApplicationRule objects. The filter must pass only items whose AppIdEx equals this
    /// application's id, because Convert goes through the factory guard, which throws otherwise.
    /// </summary>
    public IEnumerable<ApplicationRule> GetRules(Func<CHipsRuleItem, bool> filter) => 
        HipsSettings.vRuleList.Where(filter).Select(Convert);    
        

    /// <summary>
    /// Only the rule's ResourceId is used. The result is the virtual rule of this application's
    /// parent group for that resource, or null.
    /// </summary>
    public ApplicationRule? GetParentRule(ApplicationRule rule)
    {
        var resourceId = rule.ResourceId;
        return _applicationRuleFactory.GetParentRule(applicationId: Application.Value.Id, parentId: Application.Value.ParentID, resourceId: resourceId);
    }

    public ApplicationRule Convert(CHipsRuleItem ruleItem) => 
        _applicationRuleFactory.CreateApplicationRule(applicationId: Application.Value.Id, parentId: Application.Value.ParentID, ruleItem);
        
    /// <summary>
    /// Refills an existing rule object in place from a rule item, with the same application id
    /// check as Convert.
    /// </summary>
    public void InitializeApplicationRule(ApplicationRule rule, CHipsRuleItem ruleItem) => 
        _applicationRuleFactory.InitializeApplicationRule(applicationId: Application.Value.Id, parentId: Application.Value.ParentID, rule, ruleItem);

    public ulong ApplicationId => Application.Value.Id;
}
