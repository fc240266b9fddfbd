// The fields that ScreenSizeChangedData's Equals compares and its file does not hold, laid out after the
// 8-byte old size in the order the code names them: the new size and the screen resolution (two 8-byte
// sizes at 8 and 16), the DPI and resolution change flags (at 24 and 25) and the current DPI (4-byte
// values at 28 and 32). The layout is inferred.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
public partial class ScreenSizeChangedData
{
    public unsafe WindowSize NewSize
    {
        get { var res = new WindowSize(this.m_holder, (byte*)GetNativeValue() + 8); GC.KeepAlive(this); return res; }
    }

    public unsafe WindowSize ScreenResolution
    {
        get { var res = new WindowSize(this.m_holder, (byte*)GetNativeValue() + 16); GC.KeepAlive(this); return res; }
    }

    public unsafe Boolean IsDpiChanged
    {
        get { var res = *((byte*)GetNativeValue() + 24) != 0; GC.KeepAlive(this); return res; }
        set { *((byte*)GetNativeValue() + 24) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
    }

    public unsafe Boolean IsResolutionChanged
    {
        get { var res = *((byte*)GetNativeValue() + 25) != 0; GC.KeepAlive(this); return res; }
        set { *((byte*)GetNativeValue() + 25) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
    }

    public unsafe Int32 CurrentDpiX
    {
        get { var res = *(Int32*)((byte*)GetNativeValue() + 28); GC.KeepAlive(this); return res; }
        set { *(Int32*)((byte*)GetNativeValue() + 28) = value; GC.KeepAlive(this); }
    }

    public unsafe Int32 CurrentDpiY
    {
        get { var res = *(Int32*)((byte*)GetNativeValue() + 32); GC.KeepAlive(this); return res; }
        set { *(Int32*)((byte*)GetNativeValue() + 32) = value; GC.KeepAlive(this); }
    }
}
}
