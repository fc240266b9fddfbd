/*
 * UInt32 bit flags for a module's signature state, combined with bitwise OR; ExplicitTrusted is
 * Explicit|Trusted (0x0C), so testing for it requires both bits to be set.
 */
using System;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
	[Flags]
	public enum ModuleSignatureFlags : UInt32 {
		Empty         = 0x00000000U,
		Signed        = 0x00000001U,
		Revoked       = 0x00000002U,
		Trusted       = 0x00000004U,
		Explicit      = 0x00000008U,
		ExplicitTrusted = Explicit | Trusted,
		Expired		  = 0x00000010U,
		Failure       = 0x00000020U,
		Untrusted     = 0x00000040U,
		Invalid       = 0x00000080U,
		Catalog       = 0x00000100U,

		CheckedBySystem = 0x00001000U,
		InheritedFromInstaller = 0x00000200U,
	};
}
