/*
 * Binds IProductStateReader to a native object through BaseProxy. Both the set-listing method and
 * the single-state check throw the exception returned by NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates
{
  internal partial class ProductStateReaderProxy : BaseProxy, IProductStateReader
  {
      internal unsafe ProductStateReaderProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        /// <summary>
        /// The caller's states list is left as passed, since the throw happens before the ref
        /// parameter is assigned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates.IProductStateReader.GetStatesSet(ref global::System.Collections.Generic.IList<string> @states) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates.IProductStateReader.IsStateSet(string @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
