/*
 * Adds to RemoteServiceLocator a static factory that turns a native struct pointer and id into a
 * managed wrapper through NativeStructInfoLayer.
 */
using eka;
using eka.types;



namespace NorveVia.Platform.NativeInterop.Eka
{
  public partial class RemoteServiceLocator : ServiceLocator, NorveVia.UI.Framework.Eka.NativeServices.IRemoteServiceLocator
  {
    public static unsafe Details.EkaStruct CreateStructWrapper(Details.IStructHolder holder, void* ptr, uint id)
    {
      return Details.NativeStructInfoLayer.CreateStructWrapper(holder, ptr, id);
    }
  }
}
