using eka;
using eka.types;


using System;

namespace NorveVia.Platform.NativeInterop.Details
{
  /// <summary>
  /// Keeps the native registry pointer together with a factory object that holds its reference
  /// count.
  /// </summary>
  internal class SmartServiceRegistry
  {
    private unsafe eka.ServiceRegistry* m_pointer;

    // ReSharper disable once NotAccessedField.Local
    // IObject is locked by reference counter
    private Object m_object;

    public unsafe SmartServiceRegistry(eka.ServiceRegistry* pointer)
    {
      // The factory is created before the null check, so it already exists when a null pointer
      // throws.
      m_pointer = pointer;
      m_object = new UI.Clr.EkaClrFactory(pointer);
      if (pointer == null)
        throw new ArgumentException("failed: pointer != nullptr");
    }

    public unsafe eka.ServiceRegistry* Value
    {
      get { return m_pointer; }
    }
  }

  internal class SmartServiceLocator
  {
    private unsafe eka.ServiceLocator* m_pointer;

    // ReSharper disable once NotAccessedField.Local
    // IObject is locked by reference counter
    private Object m_object;

    /// <summary>
    /// Same pattern as SmartServiceRegistry, for the native service locator.
    /// </summary>
    public unsafe SmartServiceLocator(eka.ServiceLocator* pointer)
    {
      m_pointer = pointer;
      m_object = new NorveVia.UI.Clr.CircumventClrFactory(pointer); // locker of the object
      if (pointer == null)
        throw new ArgumentException("failed: pointer != nullptr");
    }

    public unsafe eka.ServiceLocator* Value
    {
      get { return m_pointer; }
    }
  }
}
