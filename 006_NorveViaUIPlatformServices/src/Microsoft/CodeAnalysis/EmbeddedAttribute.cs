/*
 * Declares an internal marker attribute hidden from editor browsing via EditorBrowsable(Never).
 */
using System;
using System.ComponentModel;

namespace Microsoft.CodeAnalysis
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
