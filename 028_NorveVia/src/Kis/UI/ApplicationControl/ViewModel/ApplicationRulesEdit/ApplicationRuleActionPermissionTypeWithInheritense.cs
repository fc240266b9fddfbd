namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;

/// <summary>
/// Values of the application rule action permission types with inherited states.
/// </summary>
public enum ApplicationRuleActionPermissionTypeWithInheritense
{
    /// <summary>
    /// Each decision has an inherited and explicit form, except Custom, which has no inherited
    /// variant.
    /// </summary>
    AllowInherited,
    Allow,
    BlockInherited,
    Block,
    AskInherited,
    Ask,
    Custom
}
