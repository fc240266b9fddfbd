/*
 * Class attribute holding a service Id; TryGet reports whether a type carries it, and Get requires
 * that it does.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details;

[AttributeUsage(AttributeTargets.Class)]
public class ServiceAttribute : Attribute
{
    private uint m_id;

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

    public static ServiceAttribute Get(Type typeInfo)
    {
        ServiceAttribute result = null;
        // Get turns TryGet's false into an ArgumentException, so a type without the attribute
        // makes Get throw.
        if (TryGet(typeInfo, ref result))
        {
            return result;
        }
        throw new ArgumentException("failed: TryGet(typeInfo, result)");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TryGet(Type typeInfo, ref ServiceAttribute serviceAttribute)
    {
        object[] array = typeInfo.GetCustomAttributes(typeof(ServiceAttribute), inherit: false);
        if (array != null)
        {
            int count = array.Length;
            // Zero attributes returns false and sets the ref slot to null, and one attribute
            // returns true. More than one, or a null array, falls through to the ArgumentException
            // instead of returning.
            if (count <= 1)
            {
                if (count == 0)
                {
                    serviceAttribute = null;
                    return false;
                }

                serviceAttribute = (ServiceAttribute)array[0];
                return true;
            }
        }
        throw new ArgumentException("failed: attributes != nullptr && attributes->Length <= 1");
    }
}
