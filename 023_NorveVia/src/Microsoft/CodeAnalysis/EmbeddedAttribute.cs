/*
 * Declares an empty internal sealed attribute in the Microsoft.CodeAnalysis namespace.
 */
namespace Microsoft.CodeAnalysis
{
  sealed class EmbeddedAttribute : System.Attribute { }
}
