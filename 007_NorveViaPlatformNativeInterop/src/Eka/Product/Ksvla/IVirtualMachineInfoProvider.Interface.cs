/*
 * Interop query contract that returns a VirtualMachineTypes value through an out parameter, with a
 * ResultCode as status.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	using global::NorveVia.Platform.NativeInterop.Details;

	[Interface(Id = 3624396277)]
	public interface IVirtualMachineInfoProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode GetVirtualMachineType(out VirtualMachineTypes type);
	}
}
