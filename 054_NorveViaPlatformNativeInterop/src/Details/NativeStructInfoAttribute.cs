/*
 * Attribute that pairs a class with a native struct id and size, which Get reads back through
 * reflection.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
  [AttributeUsage(AttributeTargets.Class)]
  public class NativeStructInfoAttribute : Attribute
  {
    private uint m_id;
    private uint m_size;

    public uint Id
    {
      get { return m_id; }
      set { m_id = value; }
    }

    public uint Size
    {
      get { return m_size; }
      set { m_size = value; }
    }

    /// <summary>
    /// Only attributes declared on the type itself count; anything other than exactly one throws
    /// ArgumentException.
    /// </summary>
    public static NativeStructInfoAttribute Get(Type typeInfo)
    {
      var attributes = typeInfo.GetCustomAttributes(typeof(NativeStructInfoAttribute), false);
      if (attributes != null && attributes.Length == 1)
        return (NativeStructInfoAttribute)attributes[0];

      throw new ArgumentException("failed: attributes != nullptr && attributes->Length == 1");
    }
  }
}
