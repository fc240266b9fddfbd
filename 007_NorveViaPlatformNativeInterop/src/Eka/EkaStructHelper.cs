/*
 * Deep-copies an EkaStruct by calling its DeepCopyEkaStruct and casting the result back to
 * EkaStruct.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public static class EkaStructHelper
    {
        public static EkaStruct DeepCopy(EkaStruct @object)
        {
            return (EkaStruct)@object.DeepCopyEkaStruct();
        }
    }
}
