// Moved unchanged out of the left-out KsdeAdapter.cs, whose other types stand in 054 too or wait on
// missing types; the VPN adaptive settings and their settings page use it.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
		/// <summary>
		/// The uint base fixes the size at four bytes on the native side.
		/// </summary>
		public enum ActionMode: uint
		{
			None = 0,
			Ask = 1,
			Auto = 2
		}
}
