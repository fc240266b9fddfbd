namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

/// <summary>
/// Values of the application rule action types.
/// </summary>
public enum ApplicationRuleActionType
{
    /// <summary>
    /// Implicitly numbered 0 to 3; Read is the default value.
    /// </summary>
    Read,
    Write,
    Create,
    Delete
}
