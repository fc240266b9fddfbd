/*
 * Adds to UiStatisticsDataWithId a single CopyRestoreUtility flag, stored as one byte at offset 96
 * of the memory reached through m_holder.GetValue(). Both get and set work on that memory
 * directly. Two instances are equal only when the base class considers them equal and the flags
 * agree.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 979487550U )]
  public class CopyRestoreUtilityWindowNextData : NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithId, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    /// <summary>
    /// Gives the holder's value the native CopyRestoreUtilityWindowNextData pointer type.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.CopyRestoreUtilityWindowNextData* v()
    {
      return ( protection_statistics.feature_usage.CopyRestoreUtilityWindowNextData* ) m_holder.GetValue();
    }

    public unsafe bool CopyRestoreUtility
    {
      [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
      get
      {
        // Offset 96 is also where BackupTaskNameWindowNextData and PasswordWindowNextData keep
        // their own flag.
        var __retval =* ( ( bool* ) ( ( ( byte* ) m_holder.GetValue() ) + 96 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
      // The setter's value is marshalled as a one-byte bool under U1.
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

      CopyRestoreUtilityWindowNextData local = obj as CopyRestoreUtilityWindowNextData;

      if ( local == null )
        return false;

      bool __retval;

      // The && short-circuits, so a base mismatch returns false without reading byte 96.
      if ( base.Equals( local ) && CopyRestoreUtility == local.CopyRestoreUtility )
        __retval = true;
      else
        __retval = false;

      System.GC.KeepAlive( this );
      // Keeps obj alive until both its base fields and its flag have been read.
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
