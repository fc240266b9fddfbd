#nullable enable

namespace Microsoft.CodeAnalysis
{
    using System;

    /// <summary>
    /// Attribute used to indicate an attributed symbol is Embedded From Another Dll, 
    /// Generated Inside the Assembly, or Otherwise Non-Originating 
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1813:Avoid unsealed attributes", Justification = "This is a source file that can be included in many assemblies.")]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
