/*
 * Explicit uint values for disabled-task severity and the two forced product modes.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public enum DisabledTasksSeverity : uint
{
Normal = 0,
High = 1,
}

public enum ForcedProductMode : uint
{
DoNotDisturb = 0,
Gaming = 1,
}
}
