/*
 * Presents a native object as IClientSessionFacade through BaseProxy. The domain check and both
 * credential queries throw the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ClientSessionFacadeProxy : BaseProxy, IClientSessionFacade
  {
    /// <summary>
    /// Forwards the pointers and does nothing else.
    /// </summary>
    internal unsafe ClientSessionFacadeProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade.IsInDomain() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// login and password stay unassigned, since the throw happens before either could be
        /// filled.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade.GetAccountCredentials(out string @login, out global::System.Collections.Generic.IList<byte> @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The body never reads or stores the admin login and password passed in; the call throws
        /// like the other two.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade.GetAccountCredentialsWithAdminCredentials(string @adminLogin, string @adminPassword, out string @login, out global::System.Collections.Generic.IList<byte> @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
