/*
 * Reads the native struct id from a type's NativeStructInfoAttribute and accepts only types
 * assignable to EkaStruct; the generic overload routes through the Type overload.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.UI.Common;

public static class EkaStructId
{
    public static uint Get<TEkaStruct>() where TEkaStruct : EkaStruct => Get(typeof(TEkaStruct));

    public static uint Get(Type type)
    {
        Guard.Argument(typeof(EkaStruct).IsAssignableFrom(type));

        var nativeStructInfo = NativeStructInfoAttribute.Get(type);
        return nativeStructInfo.Id;
    }
}
