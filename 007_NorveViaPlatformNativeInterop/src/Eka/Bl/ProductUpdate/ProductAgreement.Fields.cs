// The fields that ProductAgreement's Equals compares and its file does not hold, laid out after the
// 32-byte localization in the order the code names them: the agreement's path and version (texts at 32
// and 64), whether it is accepted (a flag at 96) and its name (a text at 104). The layout is inferred.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
  public partial class ProductAgreement
  {
    public unsafe string PathToAgreement
    {
      get {
        string ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*) ((byte*)GetNativeValue() + 32)));
        GC.KeepAlive(this);
        return ret;
      }
    }

    public unsafe string Version
    {
      get {
        string ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*) ((byte*)GetNativeValue() + 64)));
        GC.KeepAlive(this);
        return ret;
      }
    }

    public unsafe bool Accepted
    {
      get {
        bool ret = *((byte*)GetNativeValue() + 96) != 0;
        GC.KeepAlive(this);
        return ret;
      }
    }

    public unsafe string Name
    {
      get {
        string ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*) ((byte*)GetNativeValue() + 104)));
        GC.KeepAlive(this);
        return ret;
      }
    }
  }
}
