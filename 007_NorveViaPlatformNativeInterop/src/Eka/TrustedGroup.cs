/*
 * The trust groups run from 0 to 4, with Undefined set apart at 255.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.Facade.Hips
	{
		public enum TrustedGroup: uint
		{
			Trusted = 0,
			LowRestricted = 1,
			HighRestricted = 2,
			UnTrusted = 3,
			Yellow = 4,
			Undefined = 255
		}
	}
}
