using System;

namespace NorveVia.UI.Framework.Services
{
    public static class EmptyArray
    {
        /// <summary>
        /// One shared empty array per element type.
        /// </summary>
        public static T[] For<T>() => Array.Empty<T>();
    }
}
