namespace NorveVia.Platform.NativeInterop.AvEngine;

/// <summary>
/// Architecture codes held in bits 8–15 and read with ArchMask; x86 is zero, so an empty field
/// reads as x86.
/// </summary>
public enum RecTypeArch : uint
{
	x86 = 0,
	x64 = 0x100,
	Arm64Windows = 0x1A00
}
