// The field that WindowSize's Equals compares and its file does not hold: the height, the 4-byte value
// right after the width (offset 4: the layout is inferred).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
public partial class WindowSize
{
    public unsafe Int32 Height
    {
        get { var res = *(Int32*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this);  return res; }
        set { *(Int32*)((byte*)GetNativeValue() + 4) = value; GC.KeepAlive(this); }
    }
}
}
