/*
 * Builds ApplicationRule view models from native CHipsRuleItem records. CreateApplicationRule
 * makes a blank rule bound to the HIPS settings and passes it to InitializeApplicationRule. That
 * method copies the ids, resolves resource names through HipsResources, decodes the four
 * permissions from AccessFlag and looks up the parent access mask for each. GetParentRule and
 * GetRuleForResource first locate rule items in the settings and then take the same path, and
 * GetRuleForResource repeats it down the resource tree.
 */
using System;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.View.RuleApplicationEdit;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Kis.UI.ApplicationControl.View.Resources;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

public class ApplicationRuleFactory
{
    private readonly HipsResources _hipsResources;

    public ApplicationRuleFactory(HipsResources hipsResources)
    {
        Guard.ArgumentIsNotNull(hipsResources, argumentName: nameof(hipsResources));
            
        _hipsResources = hipsResources;
    }

    /// <summary>
    /// Every settings lookup in this class goes through the resources' Settings, so rules and
    /// resources come from the same HipsResources object.
    /// </summary>
    public CHipsSettings HipsSettings => _hipsResources.Settings;

    public ApplicationRule CreateApplicationRule(ulong applicationId, ulong parentId, CHipsRuleItem ruleItem)
    {
        Guard.ArgumentIsNotNull(ruleItem, argumentName: nameof(ruleItem));
        // Rejects an item that belongs to another application before any rule is created.
        // InitializeApplicationRule repeats the check because it can also be called directly on an
        // existing rule.
        Guard.Argument(applicationId == ruleItem.AppIdEx, argumentName: "applicationId == ruleItem.AppIdEx");

        var rule = CreateDefaultApplicationRule(applicationId: ruleItem.AppIdEx);

        InitializeApplicationRule(applicationId, parentId, rule, ruleItem);

        return rule;
    }
        
    public void InitializeApplicationRule(ulong applicationId, ulong parentId, ApplicationRule rule, CHipsRuleItem ruleItem)
    {
        Guard.Argument(applicationId == ruleItem.AppIdEx, argumentName: "applicationId == ruleItem.AppIdEx");

        // AccessFlag holds one access value per nibble: write in the low bits, then read, create
        // and delete at shifts of 4, 8 and 12. For AccessFlag 0x4321, read gets 0x432, create
        // 0x43, delete 0x4 and write the whole 0x4321; the higher nibbles are not cleared here.
        var readPermision  = ruleItem.AccessFlag >> 4;
        var createPermision = ruleItem.AccessFlag >> 8;
        var deletePermision = ruleItem.AccessFlag >> 12;
            
        var resource = _hipsResources.FindResource(id: ruleItem.ResIdEx);
        var resourceName = resource.Name;
        // A name that parses into a known HipsResource marks a built-in resource, and one that
        // does not is treated as custom. The raw name is kept in CustomResourceName in both cases.
        var hipsResource = resourceName.TryParse();
        var isCustomResourceName = !hipsResource.HasValue;
        
        rule.ResourceId = ruleItem.ResIdEx;
        rule.ResourceId2 = ruleItem.ResIdEx2;
        rule.ApplicationId = ruleItem.AppIdEx;
        rule.IsCustomResourceName = isCustomResourceName;
        rule.CustomResourceName = resourceName;
        // Custom resources fall back to the enum default, so Resource alone does not tell a custom
        // resource from the first enum member; IsCustomResourceName does.
        rule.Resource = hipsResource ?? default;
        rule.RuleId = ruleItem.RuleId;
        rule.Enabled = ruleItem.RuleState.HasFlag(HipsRuleStates.RuleEnabledFlag);
        // A rule counts as default only for a built-in resource whose parent id is 1, while the
        // application sits directly in the root application group.
        rule.IsDefault = !isCustomResourceName && resource.ParentID == 1 && parentId == HipsConstants.RootApplicationGroupId;
        rule.IsKnowledgeBaseArticleAvailable = !isCustomResourceName && hipsResource == HipsResource.KLOpenVideoCamSource;

        // With no second resource, the Resource2 fields are left untouched. They keep their
        // defaults on a fresh rule, or whatever an earlier initialization set when an existing
        // rule is filled again.
        if (rule.ResourceId2 != 0)
        {
            var resource2 = _hipsResources.FindResource(id: ruleItem.ResIdEx2);
            var resourceName2 = resource2.Name;
            var hipsResource2 = resourceName2.TryParse();
            var isCustomResource2Name = !hipsResource2.HasValue;
                
            rule.IsCustomResource2Name = isCustomResource2Name;
            rule.CustomResource2Name = resourceName2;
            rule.Resource2 = hipsResource2 ?? default;
        }
            
        // The parent mask comes from the second resource only when the rule asks for it and that
        // resource exists; otherwise it comes from the primary resource.
        var parentResourceId = rule.ResourceId;
        if (rule.UseResourceId2ForGettingsParentAccesMask && rule.ResourceId2 != 0)
        {
            parentResourceId = rule.ResourceId2;
        }
            
        var parentRuleItem = HipsSettings.TryGetDefinedRuleItem(parentResourceId, rule.ApplicationId);
        // When no defined parent rule item exists, every action type reads a parent mask of 0.
        Func<ApplicationRuleActionType, uint> getAccessFlagByActionType = (type) => 
            (uint)(parentRuleItem.HasValue ? parentRuleItem.Value.GetAccessFlagByActionType(type) : 0);

        rule.ReadPermission = ApplicationRuleActionFactory.CreateApplicationRuleAction(readPermision, rule.IsDefault, getAccessFlagByActionType(ApplicationRuleActionType.Read), AutoModePolicy.AskToAllow);
        rule.WritePermission = ApplicationRuleActionFactory.CreateApplicationRuleAction(ruleItem.AccessFlag, rule.IsDefault, getAccessFlagByActionType(ApplicationRuleActionType.Write), AutoModePolicy.AskToAllow);
        rule.CreatePermission = ApplicationRuleActionFactory.CreateApplicationRuleAction(createPermision, rule.IsDefault, getAccessFlagByActionType(ApplicationRuleActionType.Create), AutoModePolicy.AskToAllow);
        rule.DeletePermission = ApplicationRuleActionFactory.CreateApplicationRuleAction(deletePermision, rule.IsDefault, getAccessFlagByActionType(ApplicationRuleActionType.Delete), AutoModePolicy.AskToAllow);
    }

    /// <summary>
    /// Looks up the virtual rule of the parent group. The rule is created with the found item's
    /// AppIdEx, as the guard in CreateApplicationRule requires.
    /// </summary>
    public ApplicationRule? GetParentRule(ulong applicationId, ulong parentId, ulong resourceId)
    {
        if (HipsSettings.TryGetVirtualRule(parentId, resourceId, out CHipsRuleItem ruleItem))
        {
            return CreateApplicationRule(applicationId: ruleItem.AppIdEx, parentId: parentId, ruleItem);
        }

        // If the group has no virtual rule for the resource, the result is null rather than an
        // empty rule.
        return null;
    }

    public ApplicationRule? GetRuleForResource(ulong applicationId, ulong parentId, Resource resource)
    {
        // A real rule for the application wins, and a virtual rule is the fallback. With neither,
        // the resource is skipped.
        if (!HipsSettings.TryGetRealRule(applicationId, (ulong)resource.Id, out var ruleItem))
        {
            if (!HipsSettings.TryGetVirtualRule(applicationId, (ulong)resource.Id, out ruleItem))
            {
                return null;
            }
        }
            
        var rule = CreateApplicationRule(applicationId, parentId, ruleItem);
            
        // Children are visited only when their parent resource produced a rule, so a resource
        // without a rule hides its whole subtree. Children with no rule are not added.
        foreach (var child in resource.Childs)
        {
            var apllicationRuleChild = GetRuleForResource(applicationId, parentId, child);
            if (apllicationRuleChild != null)
                rule.AddChild(apllicationRuleChild);
        }
            
        return rule;
    }

    private ApplicationRule CreateDefaultApplicationRule(ulong applicationId) => 
        new(HipsSettings, applicationId);
}
