/*
 * Builds four permission context menu view models, one each for read, write, create and delete
 * access. Each gets a callback that passes its own access mask to the getter supplied by the owner
 * and returns the parent permission type. The second constructor runs the first, then subscribes
 * all four menus to one permission-changed listener. RaiseParentPermissionTypeChanged sends one
 * notification to all four, so after a parent permission changes each menu can read the new value
 * through its callback.
 */
using System;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;


namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    /// <summary>
    /// Provides <see cref="ApplicationRule"/> edit context menu on properties bases.
    /// </summary>
    public sealed class ApplicationContextMenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Maps an access mask to the parent's permission type. It is called only through
        /// GetParentPermissionType, so each call reflects the parent's state at that moment.
        /// </summary>
        private readonly Func<AccessRuleMask, ApplicationRuleActionPermissionType> _parentPermissionTypeGetter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationContextMenuViewModel"/> class.
        /// </summary>
        public ApplicationContextMenuViewModel(
            Func<AccessRuleMask, ApplicationRuleActionPermissionType> parentPermissionTypeGetter)
        {

            // Checked before the menus are built, because every menu callback ends in this
            // delegate.
            _parentPermissionTypeGetter = Guard.EnsureArgumentIsNotNull(parentPermissionTypeGetter, nameof(parentPermissionTypeGetter));

            // Each lambda captures its own mask constant. For example, the Write menu's callback
            // calls the getter with AccessRuleMask.Write.
            ReadPermissionContextMenuViewModel = new AppPermissionContextMenuViewModel(
                AccessRuleMask.Read,
                () => GetParentPermissionType(AccessRuleMask.Read));
            WritePermissionContextMenuViewModel = new AppPermissionContextMenuViewModel(
                AccessRuleMask.Write,
                () => GetParentPermissionType(AccessRuleMask.Write));
            CreatePermissionContextMenuViewModel = new AppPermissionContextMenuViewModel(
                AccessRuleMask.Create,
                () => GetParentPermissionType(AccessRuleMask.Create));
            DeletePermissionContextMenuViewModel = new AppPermissionContextMenuViewModel(
                AccessRuleMask.Delete,
                () => GetParentPermissionType(AccessRuleMask.Delete));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationContextMenuViewModel"/> class.
        /// </summary>
        public ApplicationContextMenuViewModel(
            Func<AccessRuleMask, ApplicationRuleActionPermissionType> parentPermissionTypeGetter,
            IPermissionChangedEventListener permissionChangedListener) :
            this(parentPermissionTypeGetter)
        {
            // By this point the chained constructor has already created the four menus, so they
            // can be subscribed right away.
            Guard.ArgumentIsNotNull(permissionChangedListener, nameof(permissionChangedListener));

            ReadPermissionContextMenuViewModel.SubscribeToPermissionChanged(permissionChangedListener);
            WritePermissionContextMenuViewModel.SubscribeToPermissionChanged(permissionChangedListener);
            CreatePermissionContextMenuViewModel.SubscribeToPermissionChanged(permissionChangedListener);
            DeletePermissionContextMenuViewModel.SubscribeToPermissionChanged(permissionChangedListener);

        }

        public AppPermissionContextMenuViewModel ReadPermissionContextMenuViewModel { get; }

        public AppPermissionContextMenuViewModel WritePermissionContextMenuViewModel { get; }

        public AppPermissionContextMenuViewModel CreatePermissionContextMenuViewModel { get; }

        public AppPermissionContextMenuViewModel DeletePermissionContextMenuViewModel { get; }

        /// <summary>
        /// Call after the parent's permissions change. All four menus are told to refresh, in the
        /// order read, write, create, delete.
        /// </summary>
        public void RaiseParentPermissionTypeChanged()
        {
            ReadPermissionContextMenuViewModel.RaiseParentPermissionTypeChanged();
            WritePermissionContextMenuViewModel.RaiseParentPermissionTypeChanged();
            CreatePermissionContextMenuViewModel.RaiseParentPermissionTypeChanged();
            DeletePermissionContextMenuViewModel.RaiseParentPermissionTypeChanged();
        }

        /// <summary>
        /// One shared entry point for the four callbacks. It forwards the mask unchanged to the
        /// owner's getter.
        /// </summary>
        private ApplicationRuleActionPermissionType GetParentPermissionType(AccessRuleMask accessRuleMask)
        {
            return _parentPermissionTypeGetter(accessRuleMask);
        }
    }
}
