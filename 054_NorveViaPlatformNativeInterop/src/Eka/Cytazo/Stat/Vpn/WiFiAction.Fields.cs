using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
  public partial class WiFiAction
  {
    // The two fields Equals compares that the record's file does not hold. Offsets inferred: the
    // two 32-bit values fill the gap between ConnectionMode (4) and Ssid (16).
    public unsafe NetworkSecurityType NetworkSecurityTypeProperty
    {
      get
      {
        var result = *(NetworkSecurityType*)((byte *)m_holder.GetValue() + 8);
        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe NetworkType NetworkTypeProperty
    {
      get
      {
        var result = *(NetworkType*)((byte *)m_holder.GetValue() + 12);
        GC.KeepAlive(this);
        return result;
      }
    }
  }
}
