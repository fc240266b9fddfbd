/*
 * Extension methods that wrap calls on an application control session, turning each returned
 * result code into a bool through CheckResult, which also logs the failure. The batch helpers run
 * their operations in order, stop at the first failure, and call SaveAsync only if every step
 * succeeded. When a step fails, the earlier changes stay in the session but are not saved. The
 * reset helpers do not save, so the caller must save afterwards. TryGetResources is the only
 * method that catches exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.ApplicationControl.Service;

public static class ApplicationControlSessionExtensions
{
    /// <summary>
    /// Gives a bool for SaveAsync's result code; a failure is logged under the name "SaveAsync".
    /// </summary>
    public static bool TrySaveChanges(this IApplicationControlSession session)
        => session.SaveAsync().CheckResult(nameof(session.SaveAsync));

    /// <summary>
    /// All short-circuits, so the first failing assignment stops the loop and the later permissions
    /// are never sent. An empty array gives true. The type argument is used only in the log text.
    /// </summary>
    public static bool AssignPermissionsOnly(this IApplicationControlSession session, string type, params AssignPermissionData[] permissions)
    {
        return permissions.All(
            p => session.AssignPermission(p.ApplicationId, p.ResourceId, p.Permission).CheckResult($"Assign permission <{type}>"));
    }

    public static bool AssignPermissions(this IApplicationControlSession session, string type, params AssignPermissionData[] permissions)
    {
        // Saves only when every assignment succeeded. An empty permission list still leads to a
        // save.
        return session.AssignPermissionsOnly(type, permissions) && session.TrySaveChanges();
    }

    /// <summary>
    /// Item1 is passed as MoveApplication's first argument and Item2 as its second.
    /// ApplicationManagerService passes the target group id first and the application id second.
    /// </summary>
    public static bool MoveApplications(this IApplicationControlSession session, IEnumerable<Tuple<ulong, ulong>> apps)
    {
        return apps.All(a => session.MoveApplication(a.Item1, a.Item2).CheckResult(nameof(session.MoveApplication))) &&
               session.TrySaveChanges();
    }

    /// <summary>
    /// These overloads only reset settings; nothing is saved here.
    /// </summary>
    public static bool ResetApplicationSettings(this IApplicationControlSession session, ApplicationTreeItem item)
        => session.ResetApplicationSettings(item.Id).CheckResult(nameof(session.ResetApplicationSettings));

    public static bool ResetApplicationSettings(this IApplicationControlSession session, ApplicationWrapper item)
        => session.ResetApplicationSettings(item.Id).CheckResult(nameof(session.ResetApplicationSettings));

    public static bool ResetApplicationGroupSettings(this IApplicationControlSession session, ApplicationTreeItem item)
        => session.ResetApplicationGroupSettings(item.Id).CheckResult(nameof(session.ResetApplicationGroupSettings));

    public static IList<Permission> GetApplicationPermissionsToAccessResourceTree(
        this IApplicationControlSession session,
        ulong applicationId,
        uint resourceRootId)
    {
        // This method's result check is stricter than IsSucceeded, because sFalse also fails the
        // assertion here. The permissions out value is returned whatever the code was.
        var resultCode = session.GetApplicationPermissionsToAccessResourceTree(applicationId, resourceRootId, out var permissions);
        Guard.Assert(
            resultCode == ResultCode.sOk,
            $"GetApplicationPermissionsToAccessResourceTree failed with {resultCode}");
        return permissions;
    }

    /// <summary>
    /// The save runs only after CreatePacketRule succeeds.
    /// </summary>
    public static bool CreateAndSavePacketRule(
        this IApplicationControlSession session,
        FirewallPacketRule rule)
        => session.CreatePacketRule(rule.Name, rule.Action, rule.IsEnabled, rule.WriteLog, rule.Specification).CheckResult(nameof(session.CreatePacketRule)) &&
           TrySaveChanges(session);

    public static bool UpdateAndSavePacketRules(
        this IApplicationControlSession session,
        params FirewallPacketRule[] rules)
    {
        // && binds tighter than ||, so this reads as Length == 0 || (all updates succeed && save).
        // An empty array returns true without saving.
        return rules.Length == 0 || rules.All(rule => session.UpdatePacketRule(rule).CheckResult(nameof(session.UpdatePacketRule))) &&
               TrySaveChanges(session);
    }

    public static bool RemoveRulesAndSave(
        this IApplicationControlSession session,
        IList<uint> ruleIds)
        => session.RemoveRules(ruleIds).CheckResult(nameof(session.RemoveRules)) && TrySaveChanges(session);

    /// <summary>
    /// Any exception becomes an empty list, so callers cannot tell a failed lookup from a root that
    /// has no resources.
    /// </summary>
    public static IList<Resource> TryGetResources(
        this IApplicationControlSession session,
        WellKnownResource root)
    {
        try
        {
            return session.GetResources(root);
        }
        catch (Exception)
        {
            return new List<Resource>();
        }
    }
}
