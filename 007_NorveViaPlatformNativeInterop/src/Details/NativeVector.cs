// Stand-in for the native product: the items, length and changes of a native vector are reached
// through the product's vector API (VectorApi), which these machines do not have. Each call here
// throws NotSupportedException.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class NativeVector
    {
        /// <summary>
        /// The exception thrown in place of a call into the native vector API.
        /// </summary>
        public static NotSupportedException Absent()
        {
            return new NotSupportedException("Native vectors need the native product.");
        }

        /// <summary>
        /// The vector API of the items of type T.
        /// </summary>
        public static unsafe VectorApi* GetApi<T>()
        {
            throw Absent();
        }

        /// <summary>
        /// The address of the item at index in the vector that vector points at.
        /// </summary>
        public static unsafe void* GetItemPointer(void* vector, VectorApi* api, int index)
        {
            throw Absent();
        }
    }
}
