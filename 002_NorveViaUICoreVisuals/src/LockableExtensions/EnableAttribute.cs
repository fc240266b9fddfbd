using System.Runtime.CompilerServices;

namespace NorveVia.UI.Core.Visuals.LockableExtensions;

/// <summary>
/// Represents attribute that fill relation between member used property and member locked property.
/// </summary>
/// <param name="fieldName">Member locked property; without one, the property it marks.</param>
public sealed class EnableAttribute([CallerMemberName] string fieldName = null) : Attribute
{
    /// <summary>
    /// Gets the field name to lock.
    /// </summary>
    public string FieldName { get; } = fieldName;
}
