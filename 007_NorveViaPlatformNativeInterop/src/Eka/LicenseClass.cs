/*
 * Each nonzero license class is a single bit, so classes can be OR-ed without collision; for
 * example, Server | Subscription gives 262146, and Empty is 0.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksvla.Licensing.Server
	{
		public enum LicenseClass: uint
		{
			Empty = 0,
			Workstation = 1,
			Server = 2,
			Core = 4,
			Cpu = 8,
			Node = 16,
			EdrOptimum = 32,
			EdrExpert = 64,
			Mdr = 128,
			Xdr = 256,
			Ndr = 512,
			Next = 1024,
			Khcs = 2048,
			Subscription = 262144,
			Enterprise = 524288,
			AddOn = 134217728
		}
	}
}
