/*
 * Exposes a native object as IVirtualMachineInfoProvider through BaseProxy. GetVirtualMachineType
 * throws the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class VirtualMachineInfoProviderProxy : BaseProxy, IVirtualMachineInfoProvider
  {
    internal unsafe VirtualMachineInfoProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The out type is left unassigned and no ResultCode comes back, so callers cannot read a
        /// machine type through this proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.IVirtualMachineInfoProvider.GetVirtualMachineType(out global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.VirtualMachineTypes @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
