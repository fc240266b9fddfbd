using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
	/// <summary>
	/// Sign-up completion: the shared captcha, credentials and completion callbacks and nothing
	/// more (the native stubs call only those). Id: CRC-32 of its dotted native name, as its
	/// siblings' ids are.
	/// </summary>
	[Interface(Id = 25622856u)]
	public interface ITwoFactorAccountCreationCompletionCallback : IUnknownInterface, ITwoFactorSessionCompleteCallback
	{
	}
}
