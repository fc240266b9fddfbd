/*
 * Declares an empty sealed attribute type with no members.
 */
using System;

namespace Microsoft.CodeAnalysis;

internal sealed class EmbeddedAttribute : Attribute {
}
