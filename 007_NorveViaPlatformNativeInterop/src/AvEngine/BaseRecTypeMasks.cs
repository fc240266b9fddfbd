/*
 * Bit masks that split a packed value. For example, 0x1A08 & 0x3F gives 8 (OnDisinfect), and
 * 0x1A08 & 0xFF00 gives 0x1A00 (Arm64Windows).
 */
namespace NorveVia.Platform.NativeInterop.AvEngine;

public enum BaseRecTypeMasks : uint
{
	ProcessingModeMask = 0x3F,
	ArchMask = 0xFF00
}
