/*
 * Attribute that holds a service id for a class, with lookups that report whether a type declares
 * one.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
  [AttributeUsage(AttributeTargets.Class)]
  public class ServiceAttribute : Attribute
  {
    private uint m_id;

    public uint Id
    {
      get { return m_id; }
      set { m_id = value; }
    }

    /// <summary>
    /// Unlike TryGet, this treats a missing attribute as an error.
    /// </summary>
    public static ServiceAttribute Get(Type typeInfo)
    {
      ServiceAttribute result = null;
      if (TryGet(typeInfo, ref result))
        return result;

      throw new ArgumentException("failed: TryGet(typeInfo, result)");
    }

    /// <summary>
    /// No attribute returns false and sets the ref value to null, and one attribute returns true. A
    /// null array or more than one attribute throws ArgumentException.
    /// </summary>
    public static bool TryGet(Type typeInfo, ref ServiceAttribute serviceAttribute)
    {
      var attributes = typeInfo.GetCustomAttributes(typeof(ServiceAttribute), false);
      if (attributes != null)
      {
        switch (attributes.Length)
        {
          case 0:
            serviceAttribute = null;
            return false;

          case 1:
            serviceAttribute = (ServiceAttribute)attributes[0];
            return true;
        }
      }

      throw new ArgumentException("failed: attributes != nullptr && attributes->Length <= 1");
    }
  }
}
