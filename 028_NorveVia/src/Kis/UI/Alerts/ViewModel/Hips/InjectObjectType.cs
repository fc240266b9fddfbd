namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips;

/// <summary>
/// Values of the injected code object types.
/// </summary>
public enum InjectObjectType : int
{
    /// <summary>
    /// Object is a module.
    /// </summary>
    Module = 0,

    /// <summary>
    /// Object is some code.
    /// </summary>
    Code = 1,
}
