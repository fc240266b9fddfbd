/*
 * Binds ICryptoModuleTypeProvider to a native object through BaseProxy. GetCryptoModuleType throws
 * the exception returned by NativeObjectCall.Absent(), so callers going through the interface get
 * no CryptoModuleType value.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
  internal partial class CryptoModuleTypeProviderProxy : BaseProxy, ICryptoModuleTypeProvider
  {
      internal unsafe CryptoModuleTypeProviderProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        global::NorveVia.Platform.NativeInterop.Eka.Product.CryptoModuleType global::NorveVia.Platform.NativeInterop.Eka.Product.ICryptoModuleTypeProvider.GetCryptoModuleType() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
