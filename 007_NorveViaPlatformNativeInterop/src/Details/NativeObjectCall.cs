// Stand-in for the native product: the proxies' interface members call into the native object
// behind their IObject pointer, which the product's native host gives and these machines do not
// have. Each such member throws the exception made here.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class NativeObjectCall
    {
        /// <summary>
        /// The exception a proxy member throws in place of its call into the native object.
        /// </summary>
        public static NotSupportedException Absent()
        {
            return new NotSupportedException("Calling the native object needs the native product.");
        }
    }
}
