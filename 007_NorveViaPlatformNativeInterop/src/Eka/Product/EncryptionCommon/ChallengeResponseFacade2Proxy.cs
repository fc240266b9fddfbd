/*
 * Partial proxy class for IChallengeResponseFacade2 built on BaseProxy; its constructor hands the
 * native object and service locator pointers to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
  internal partial class ChallengeResponseFacade2Proxy : BaseProxy, IChallengeResponseFacade2
  {
    internal unsafe ChallengeResponseFacade2Proxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
