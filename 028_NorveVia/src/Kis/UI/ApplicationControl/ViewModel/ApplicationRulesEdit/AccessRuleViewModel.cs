/*
 * Holds one application-to-resource access rule and sends each change to the application control
 * session. The constructor stores the ids and session, applies the given mask with Reset and then
 * subscribes to permission changes. Allow, Ask and Deny let the base update AccessMask first and
 * then send that mask with AssignPermissions. Inherit reads the inherited mask from the session
 * and applies it locally. CreatePermissionViewModel builds permission items whose inherited value
 * is read from the session lazily.
 */
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    /// <summary>
    /// Описывает вью-модель элемента ресурса
    /// </summary>
    public sealed class AccessRuleViewModel : BaseAccessRuleViewModel
    {
        private readonly uint _resourceId;
        private readonly ulong _applicationId;
        private readonly IApplicationControlSession _session;

        /// <summary>
        /// Конструктор. Инициализирует вью-модель
        /// </summary>
        public AccessRuleViewModel(IApplicationControlSession session,
                                   ulong applicationId,
                                   uint resourceId,
                                   uint accessMask,
                                   bool notInheritPermissions) :
            base( notInheritPermissions )
        {
            // The session is used by every other member, so a null one is rejected before anything
            // is stored.
            Guard.ArgumentIsNotNull( session, nameof( session ) );

            _session = session;
            _resourceId = resourceId;
            _applicationId = applicationId;

            // Reset runs before SubscribeToPermissionChanged, so the initial mask is applied while
            // no permission-change subscription exists yet.
            Reset( accessMask );

            SubscribeToPermissionChanged();
        }

        /// <summary>
        /// Наследует права
        /// </summary>
        public override void Inherit()
        {
            // The inherited mask comes from the session for this application and resource pair,
            // and Reset applies it locally without calling AssignPermissions.
            var inheritedMask = _session.GetInheritedPermission( _applicationId, _resourceId );

            Reset( inheritedMask );
        }

        /// <summary>
        /// Устанавливает разрешение доступа "Разрешать"
        /// </summary>
        public override void Allow()
        {
            // The base call must come first, because the AccessMask read on the next line is the
            // value sent to the session.
            base.Allow();

            _session.AssignPermissions( "AccessRuleViewModel - Allow",
                                new AssignPermissionData( _applicationId, _resourceId, AccessMask ) );
        }

        /// <summary>
        /// Устанавливает разрешение доступа "Спрашивать"
        /// </summary>
        public override void Ask()
        {
            base.Ask();

            _session.AssignPermissions( "AccessRuleViewModel - Ask",
                                new AssignPermissionData( _applicationId, _resourceId, AccessMask ) );
        }

        /// <summary>
        /// Устанавливает разрешение доступа "Запрещать"
        /// </summary>
        public override void Deny()
        {
            base.Deny();

            _session.AssignPermissions( "AccessRuleViewModel - Deny",
                                new AssignPermissionData( _applicationId, _resourceId, AccessMask ) );
        }

        /// <summary>
        /// Unlike Allow, Ask and Deny, this path computes the mask from the context-menu change and
        /// sends it through the single AssignPermission call, whose result goes through CheckResult
        /// and is then discarded.
        /// </summary>
        public override void ProcessPermissionChanged( AppPermissionContextMenuViewModel sender, PermissionChange permissionChange )
        {
            var permission = CalculateAccessMask( sender, permissionChange );

            Tracer.TraceInformation( $"[AccessRuleViewModel]ProcessPermissionChanged: appId: {_applicationId}, resId: {_resourceId}, mask: {permission}" );

            var data = new AssignPermissionData( _applicationId, _resourceId, permission );

            _ = _session.AssignPermission( data.ApplicationId, data.ResourceId, data.Permission )
                        .CheckResult( "[AccessRuleViewModel]ProcessPermissionChanged" );
        }

        protected override PermissionViewModel CreatePermissionViewModel( AccessRuleMask accessRuleMask, bool notInheritPermissions )
        {
            // With notInheritPermissions the fallback is the enum's default value; otherwise each
            // call of the lambda asks the session for the inherited mask and maps it through
            // accessRuleMask.PermissionType.
            return new PermissionViewModel( accessRuleMask, () => notInheritPermissions ? default( ApplicationRuleActionPermissionType ) :  accessRuleMask.PermissionType( _session.GetInheritedPermission( _applicationId, _resourceId ) ) )
            {
                IsDefault = notInheritPermissions
            };
        }
    }
}
