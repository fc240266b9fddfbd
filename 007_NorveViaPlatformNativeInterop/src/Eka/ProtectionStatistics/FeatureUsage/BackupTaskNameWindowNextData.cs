/*
 * Extends UiStatisticsDataWithId with one bool, RunAfterFinish, kept at byte 96 of the native
 * block and read or written in place through m_holder.GetValue(). Equals first defers to the base
 * comparison, then compares that flag.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 3870932279U )]
  public class BackupTaskNameWindowNextData : NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithId, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    /// <summary>
    /// Returns the holder's value typed as the native BackupTaskNameWindowNextData pointer.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.BackupTaskNameWindowNextData* v()
    {
      return ( protection_statistics.feature_usage.BackupTaskNameWindowNextData* ) m_holder.GetValue();
    }

    public unsafe bool RunAfterFinish
    {
      // U1 makes the returned bool marshal as a single byte on native calls.
      [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
      get
      {
        // Reads the single byte at offset 96 as a C# bool.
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

      BackupTaskNameWindowNextData local = obj as BackupTaskNameWindowNextData;

      if ( local == null )
        return false;

      bool __retval;

      // base.Equals runs first. If the inherited data differs, the flag is never read.
      if ( base.Equals( local ) && RunAfterFinish == local.RunAfterFinish )
        __retval = true;
      else
        __retval = false;

      // Keeps both wrappers reachable until the base and flag reads are finished.
      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
