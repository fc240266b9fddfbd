/*
 * Network categories as uint values 0 to 3, with Unknown first.
 */
namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
{

public enum NetworkCategory : uint
{
	Unknown,
	Public,
	Private,
	Work
};

} // namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
