/*
 * Maps a PasswordUsage bool at byte 96 of the native block on top of the fields
 * UiStatisticsDataWithId already exposes. The getter and setter read and write that byte directly
 * through the holder's pointer. Equals chains the base comparison with a check of this flag.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 297578235U )]
  public class PasswordWindowNextData : NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithId, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    /// <summary>
    /// Casts the holder's value to the native PasswordWindowNextData pointer.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.PasswordWindowNextData* v()
    {
      return ( protection_statistics.feature_usage.PasswordWindowNextData* ) m_holder.GetValue();
    }

    public unsafe bool PasswordUsage
    {
      [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
      get
      {
        // Every access goes to byte 96. Writing true or false changes that byte in native memory
        // at once.
        var __retval =* ( ( bool* ) ( ( ( byte* ) m_holder.GetValue() ) + 96 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
      [param: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
      set
      {
        *( ( bool* ) ( ( ( byte* ) m_holder.GetValue() ) + 96 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      PasswordWindowNextData local = obj as PasswordWindowNextData;

      if ( local == null )
        return false;

      bool __retval;

      // Base members are compared first, and PasswordUsage is compared only if they match.
      if ( base.Equals( local ) && PasswordUsage == local.PasswordUsage )
        __retval = true;
      else
        __retval = false;

      // Holds both wrappers reachable through the end of the comparison.
      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
