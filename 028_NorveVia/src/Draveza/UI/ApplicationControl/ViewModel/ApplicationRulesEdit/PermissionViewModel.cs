/*
 * A permission context-menu entry that also exposes a permission type derived from its access
 * mask. The base class holds the mask and the parent's permission type; this class recalculates
 * PermissionType whenever the mask is reset.
 */
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Framework.Extensions.Enums;
using System;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    public sealed class PermissionViewModel : AppPermissionContextMenuViewModel
    {
        private ApplicationRuleActionPermissionType _permissionType;

        public PermissionViewModel(AccessRuleMask accessRuleMask,
                                   Func<ApplicationRuleActionPermissionType> parentPermissionTypeGetter)
            : base(accessRuleMask, parentPermissionTypeGetter)
        {
        }

        public override void ResetAccessMask(uint accessMask)
        {
            base.ResetAccessMask(accessMask);

            // This runs after the base reset, so the type is derived from the newly applied mask,
            // and the change is raised through SetProperty.
            PermissionType = AccessRuleMask.PermissionType(accessMask);
        }

        public ApplicationRuleActionPermissionType PermissionType
        {
            get => _permissionType;
            set => SetProperty(ref _permissionType, value);
        }
    }
}
