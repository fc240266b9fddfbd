/*
 * Attribute that carries a numeric interface id for classes and interfaces, plus a lookup that
 * reads the id from a type.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
  [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Interface)]
  public class InterfaceAttribute : System.Attribute
  {
    private uint m_id;

    public uint Id
    {
      get { return m_id; }
      set { m_id = value; }
    }

    /// <summary>
    /// Only attributes declared directly on the type count; anything other than exactly one throws
    /// ArgumentException.
    /// </summary>
    public static InterfaceAttribute Get(System.Type typeInfo)
    {
      System.Object[] attributes = typeInfo.GetCustomAttributes(typeof(InterfaceAttribute), false);
      if (attributes != null && attributes.Length == 1)
      {
        return (InterfaceAttribute)attributes[0];
      }
      else
      {
        throw new System.ArgumentException("failed: attributes != nullptr && attributes->Length == 1");
      }
    }
  }
}
