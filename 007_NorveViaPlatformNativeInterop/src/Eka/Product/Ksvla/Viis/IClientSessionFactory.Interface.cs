/*
 * Interop factory that builds an IClientSessionFacade from a ClientSettings value. The facade it
 * returns is IDisposable.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 165680752)]
	public interface IClientSessionFactory : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		IClientSessionFacade CreateClientSessionFacade(global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.ClientSettings settings);
	}
}
