/*
 * Wraps a native object as ICitrixCompatibilityModeProvider through BaseProxy. Its query throws
 * the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class CitrixCompatibilityModeProviderProxy : BaseProxy, ICitrixCompatibilityModeProvider
  {
    internal unsafe CitrixCompatibilityModeProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// No enabled or disabled answer comes back; the call throws every time it is made through
        /// the interface.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.ICitrixCompatibilityModeProvider.IsCitrixCompatibilityModeEnabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
