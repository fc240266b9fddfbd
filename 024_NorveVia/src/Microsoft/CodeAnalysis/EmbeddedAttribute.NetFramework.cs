#if !NETCOREAPP
namespace Microsoft.CodeAnalysis
{
    using System;

    // This class shouldn't be used directly, but its presence is required for compiler to enable nullable reference types 
    // https://devblogs.microsoft.com/premier-developer/nullable-reference-types-internals-and-implementation/

    internal sealed class EmbeddedAttribute : Attribute
    { }
}
#endif
