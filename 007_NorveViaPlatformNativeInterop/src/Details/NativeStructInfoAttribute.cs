/*
 * Class attribute carrying a native struct's Id and Size, both set through named arguments and
 * read back with Get.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details;

[AttributeUsage(AttributeTargets.Class)]
public class NativeStructInfoAttribute : Attribute
{
    private uint m_id;

    private uint m_size;

    public uint Id
    {
        get
        {
            return m_id;
        }
        set
        {
            m_id = value;
        }
    }

    public uint Size
    {
        get
        {
            return m_size;
        }
        set
        {
            m_size = value;
        }
    }

    public static NativeStructInfoAttribute Get(Type typeInfo)
    {
        // With inherit: false, a derived class does not pick up its base's attribute. Get needs
        // exactly one match, so a type without the attribute throws ArgumentException.
        object[] array = typeInfo.GetCustomAttributes(typeof(NativeStructInfoAttribute), inherit: false);
        if (array != null && array.Length == 1)
        {
            return (NativeStructInfoAttribute)array[0];
        }
        throw new ArgumentException("failed: attributes != nullptr && attributes->Length == 1");
    }
}
