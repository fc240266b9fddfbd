namespace NorveVia.Kis.UI.ApplicationControl.Enums;

/// <summary>
/// Types of operations for HIPS Rule command stack.
/// </summary>
public enum OperationType
{
    /// <summary>
    /// Add and Remove are each other's inverse, so a stack entry can be undone by applying the
    /// opposite type.
    /// </summary>
    Add,
    Remove,
}
