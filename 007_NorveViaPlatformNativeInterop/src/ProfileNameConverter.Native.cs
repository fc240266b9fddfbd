// Stand-in for the native product: each profile's native name is a constant of the native
// object model, which the product's native host gives and these machines do not have.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop
{
	public partial class ProfileNameConverter
	{
		/// <summary>
		/// The native name of the profile, a null-terminated string of the native object model.
		/// </summary>
		internal static unsafe sbyte* GetNativeName(ProfileName profileName)
		{
			throw NativeObjectCall.Absent();
		}
	}
}
