namespace NorveVia.Platform.NativeInterop.Enums.Firewall
{
	/// <summary>
	/// Direction of a firewall event, connection or packet rule. The values follow
	/// Eka.ProductPlatform.HipsFacade.Direction (Any is In | Out); Default is the neutral value that a
	/// rule for all directions stores.
	/// </summary>
	public enum Direction : uint
	{
		Default = 0,
		In = 1,
		Out = 2,
		Any = In | Out,
		InStream = 4,
		OutStream = 5,
	}
}
