namespace NorveVia.Kis.UI.ApplicationControl.Service;

/// <summary>
/// One permission that ApplicationControlSessionExtensions.AssignPermissions hands to
/// IApplicationControlSession.AssignPermission: the application, the resource and the access mask.
/// </summary>
public sealed class AssignPermissionData
{
    public AssignPermissionData(ulong applicationId, uint resourceId, uint permission)
    {
        ApplicationId = applicationId;
        ResourceId = resourceId;
        Permission = permission;
    }

    public ulong ApplicationId { get; }

    public uint ResourceId { get; }

    public uint Permission { get; }
}
