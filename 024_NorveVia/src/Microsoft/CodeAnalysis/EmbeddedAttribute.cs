/*
 * Declares an empty, sealed, internal attribute type in Microsoft.CodeAnalysis.
 */
namespace Microsoft.CodeAnalysis;

internal sealed class EmbeddedAttribute : System.Attribute
{
}
