/*
 * Implements IPersonalCloudStatusProvider on BaseProxy with one explicit method.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
  internal class PersonalCloudStatusProviderProxy : BaseProxy, IPersonalCloudStatusProvider
  {
    internal unsafe PersonalCloudStatusProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// enabled is taken by ref, but the method throws the exception from
        /// NativeObjectCall.Absent() without writing it, so the caller's value is unchanged.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.IPersonalCloudStatusProvider.GetPersonalCloudState(ref bool @enabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
