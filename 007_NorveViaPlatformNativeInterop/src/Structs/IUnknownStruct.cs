/*
 * Lets callers make a shallow copy of a struct whose concrete type is unknown.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
   public interface IUnknownStruct
   {
      IUnknownStruct ShallowCopy();
   }
}
