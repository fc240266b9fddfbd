namespace NorveVia.UI.Core.Visuals.LockableExtensions;

/// <summary>
/// Represents attribute that fill relation between member used property and member locked property.
/// </summary>
/// <param name="fieldName">Member locked property.</param>
public sealed class EnableAttribute(string fieldName) : Attribute
{
    /// <summary>
    /// Gets the field name to lock.
    /// </summary>
    public string FieldName { get; } = fieldName;
}
