namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
// Moved from 054's ProductPlatform.Common.cs, which stays out (its other types stand twice).
public enum InstallReason : uint
{
	Install,
	Upgrade,
	Reinstall,
	TotalForceUpgrade,
	Migration
}
}
