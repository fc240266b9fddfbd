namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips;

/// <summary>
/// Values of the additional object info action types.
/// </summary>
public enum AdditionalObjectInfoAction : int
{
    /// <summary>
    /// Service created.
    /// </summary>
    CreateService = 0,

    /// <summary>
    /// Hard link created.
    /// </summary>
    SetHardLink = 1,

    /// <summary>
    /// Service start.
    /// </summary>
    ServiceStart = 2,

    /// <summary>
    /// Registry save.
    /// </summary>
    RegistrySave = 3,

    /// <summary>
    /// Service deleted.
    /// </summary>
    DeleteService = 4,

    /// <summary>
    /// Service started.
    /// </summary>
    StartService = 5,

    /// <summary>
    /// Service was controlled.
    /// </summary>
    ControlService = 6,

    /// <summary>
    /// Service config changed.
    /// </summary>
    ChangeServiceConfig = 7,

    /// <summary>
    /// Service was opened.
    /// </summary>
    OpenService = 8,

    /// <summary>
    /// Service was opened with read rights.
    /// </summary>
    ReadOpenService = 9,

    /// <summary>
    /// Service created without object name.
    /// </summary>
    CreateServiceNoObjectName = 10,

    /// <summary>
    /// Hard link created without object name.
    /// </summary>
    SetHardLinkNoObjectName = 11,

    /// <summary>
    /// Service start without object name.
    /// </summary>
    ServiceStartNoObjectName = 12,

    /// <summary>
    /// Registry save without object name.
    /// </summary>
    RegistrySaveNoObjectName = 13,

    /// <summary>
    /// Service deleted without object name.
    /// </summary>
    DeleteServiceNoObjectName = 14,

    /// <summary>
    /// Service started without object name.
    /// </summary>
    StartServiceNoObjectName = 15,

    /// <summary>
    /// Service was controlled without object name.
    /// </summary>
    ControlServiceNoObjectName = 16,

    /// <summary>
    /// Service configuration changed without object name.
    /// </summary>
    ChangeServiceConfigNoObjectName = 17,

    /// <summary>
    /// Service was opened without object name.
    /// </summary>
    OpenServiceNoObjectName = 18,

    /// <summary>
    /// Service was opened without object name with read rights.
    /// </summary>
    ReadOpenServiceNoObjectName = 19,
}
