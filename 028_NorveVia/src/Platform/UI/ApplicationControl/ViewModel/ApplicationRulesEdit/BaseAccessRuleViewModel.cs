/*
 * Holds one access rule as a combined unsigned access mask and four permission view models: write,
 * read, create and delete. The base constructor builds each one through the subclass's
 * CreatePermissionViewModel. Reset pushes a new mask into all four, while Allow, Ask and Deny
 * rewrite the stored mask by passing it through each permission's rule mask in turn.
 * CalculateAccessMask works out, without storing it, the mask that a change from one permission's
 * context menu would produce. Subclasses define inheritance and how changes are handled.
 */
namespace NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

using System;

using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

public abstract class BaseAccessRuleViewModel : BaseViewModel, IPermissionChangedEventListener
{
    /// <summary>
    /// CreatePermissionViewModel runs here, before the subclass constructor body, so an override
    /// cannot rely on subclass fields that constructor assigns.
    /// </summary>
    protected BaseAccessRuleViewModel(bool notInheritPermissions)
    {
        this.WritePermission = CreatePermissionViewModel(AccessRuleMask.Write, notInheritPermissions);
        this.ReadPermission = CreatePermissionViewModel(AccessRuleMask.Read, notInheritPermissions);
        this.CreatePermission = CreatePermissionViewModel(AccessRuleMask.Create, notInheritPermissions);
        this.DeletePermission = CreatePermissionViewModel(AccessRuleMask.Delete, notInheritPermissions);
    }

    /// <summary>
    /// The single value that all four permissions share; each AccessRuleMask reads and transforms
    /// it rather than holding its own copy.
    /// </summary>
    public uint AccessMask { get; protected set; }

    public PermissionViewModel WritePermission { get; protected set; }
    public PermissionViewModel ReadPermission { get; protected set; }
    public PermissionViewModel CreatePermission { get; protected set; }
    public PermissionViewModel DeletePermission { get; protected set; }

    /// <summary>
    /// Compares against the four properties in write, read, create, delete order and returns the
    /// first match. A mask that none of them carries raises ArgumentOutOfRangeException.
    /// </summary>
    public PermissionViewModel GetPermissionViewModel(AccessRuleMask accessRuleMask)
    {
        if (this.WritePermission.AccessRuleMask == accessRuleMask)
            return this.WritePermission;

        if (this.ReadPermission.AccessRuleMask == accessRuleMask)
            return this.ReadPermission;

        if (this.CreatePermission.AccessRuleMask == accessRuleMask)
            return this.CreatePermission;

        if (this.DeletePermission.AccessRuleMask == accessRuleMask)
            return this.DeletePermission;

        throw new ArgumentOutOfRangeException(nameof(accessRuleMask), accessRuleMask, string.Empty);
    }

    /// <summary>
    /// The mask is stored before the four permissions are reset, so they all see the same value as
    /// the property.
    /// </summary>
    public void Reset(uint accessMask)
    {
        this.AccessMask = accessMask;

        this.WritePermission.ResetAccessMask(this.AccessMask);
        this.ReadPermission.ResetAccessMask(this.AccessMask);
        this.CreatePermission.ResetAccessMask(this.AccessMask);
        this.DeletePermission.ResetAccessMask(this.AccessMask);
    }

    /// <summary>
    /// Each call feeds its result into the next, so the returned mask carries all four transforms.
    /// Overrides may add to this.
    /// </summary>
    public virtual void Allow()
    {
        this.AccessMask = this.WritePermission.AccessRuleMask.Allow(this.AccessMask);
        this.AccessMask = this.ReadPermission.AccessRuleMask.Allow(this.AccessMask);
        this.AccessMask = this.CreatePermission.AccessRuleMask.Allow(this.AccessMask);
        this.AccessMask = this.DeletePermission.AccessRuleMask.Allow(this.AccessMask);
    }

    public virtual void Ask()
    {
        this.AccessMask = this.WritePermission.AccessRuleMask.Ask(this.AccessMask);
        this.AccessMask = this.ReadPermission.AccessRuleMask.Ask(this.AccessMask);
        this.AccessMask = this.CreatePermission.AccessRuleMask.Ask(this.AccessMask);
        this.AccessMask = this.DeletePermission.AccessRuleMask.Ask(this.AccessMask);
    }

    public virtual void Deny()
    {
        this.AccessMask = this.WritePermission.AccessRuleMask.Deny(this.AccessMask);
        this.AccessMask = this.ReadPermission.AccessRuleMask.Deny(this.AccessMask);
        this.AccessMask = this.CreatePermission.AccessRuleMask.Deny(this.AccessMask);
        this.AccessMask = this.DeletePermission.AccessRuleMask.Deny(this.AccessMask);
    }

    public abstract void Inherit();

    public abstract void ProcessPermissionChanged(AppPermissionContextMenuViewModel sender, PermissionChange permissionChange);

    /// <summary>
    /// The base constructor does not call this, so a subclass must call it itself to receive
    /// ProcessPermissionChanged callbacks from the four permissions.
    /// </summary>
    protected void SubscribeToPermissionChanged()
    {
        this.WritePermission.SubscribeToPermissionChanged(this);
        this.ReadPermission.SubscribeToPermissionChanged(this);
        this.CreatePermission.SubscribeToPermissionChanged(this);
        this.DeletePermission.SubscribeToPermissionChanged(this);
    }

    /// <summary>
    /// Leaves AccessMask unchanged and returns the new value, so the caller decides whether to
    /// store it. A null sender is rejected by the guard.
    /// </summary>
    protected uint CalculateAccessMask(AppPermissionContextMenuViewModel sender, PermissionChange permissionChange)
    {
        Guard.ArgumentIsNotNull(sender);

        var accessRuleMask = sender.AccessRuleMask;

        var accessMask = this.AccessMask;

        // Only the sender's own rule mask is applied here. Log and Inherit appear in this switch,
        // and any other enum value throws UnexpectedValueException.
        var calculatedMask = permissionChange switch
        {
            PermissionChange.Inherit    => accessRuleMask.Inherit(accessMask),
            PermissionChange.Log        => accessRuleMask.Log(accessMask),
            PermissionChange.Allow      => accessRuleMask.Allow(accessMask),
            PermissionChange.Ask        => accessRuleMask.Ask(accessMask),
            PermissionChange.Deny       => accessRuleMask.Deny(accessMask),
            _                           => throw new UnexpectedValueException(permissionChange),
        };

        return calculatedMask;
    }

    /// <summary>
    /// Called four times from the base constructor, once per access rule mask.
    /// </summary>
    protected abstract PermissionViewModel CreatePermissionViewModel(AccessRuleMask accessRuleMask, bool notInheritPermissions);
}
