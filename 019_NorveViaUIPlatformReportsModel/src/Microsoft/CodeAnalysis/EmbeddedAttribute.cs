/*
 * Declares an empty sealed attribute class with no members.
 */
namespace Microsoft.CodeAnalysis;

sealed class EmbeddedAttribute : global::System.Attribute
{
}
