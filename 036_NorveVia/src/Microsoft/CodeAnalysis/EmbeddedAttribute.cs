/*
 * Empty marker attribute that is internal and sealed, with no data or behaviour.
 */
namespace Microsoft.CodeAnalysis
{
    using System;

	internal sealed class EmbeddedAttribute : Attribute
	{
        public EmbeddedAttribute()
        {
        }
    }
}
