/*
 * Extends UiStatisticsDataWithId with backup-selection data laid out from byte 96 of the native
 * block. It holds six signed 32-bit counters at offsets 96 to 116 in steps of 4, followed by a
 * one-byte flag at 120. Every property reads or writes its slot in place through the pointer from
 * m_holder.GetValue(), caching nothing. Equals starts with the base comparison and then checks the
 * seven added members in declaration order.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 1058042465U )]
  public class SelectBackupDataWindowNextData : NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.UiStatisticsDataWithId, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    /// <summary>
    /// Returns the holder's pointer typed as the native SelectBackupDataWindowNextData struct. The
    /// properties below compute the same address themselves.
    /// </summary>
    internal unsafe protection_statistics.feature_usage.SelectBackupDataWindowNextData* v()
    {
      return ( protection_statistics.feature_usage.SelectBackupDataWindowNextData* ) m_holder.GetValue();
    }

    public unsafe int Audio
    {
      get
      {
        // Audio is the first int, bytes 96 to 99.
        var __retval =* ( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 96 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      // These ints are signed and unchecked, so negative values are stored as given.
      set
      {
        *( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 96 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe int FinancialDocuments
    {
      get
      {
        // FinancialDocuments is at 96 + 4 = 100.
        var __retval =* ( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 100 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 100 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe int Images
    {
      get
      {
        // Images is at 104, the third int.
        var __retval =* ( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 104 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 104 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe int Video
    {
      get
      {
        // Video is at 108, the fourth int.
        var __retval =* ( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 108 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 108 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe int Documens
    {
      get
      {
        // Documens is at 112. Callers must use the property name as spelled here.
        var __retval =* ( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 112 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 112 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe int Other
    {
      get
      {
        // Other is the last int: 96 + 5 × 4 = 116, occupying bytes 116 to 119.
        var __retval =* ( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 116 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( int* ) ( ( ( byte* ) m_holder.GetValue() ) + 116 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe bool SpecifiedFolder
    {
      [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
      get
      {
        // SpecifiedFolder follows directly at 120 and is read as a single byte.
        var __retval =* ( ( bool* ) ( ( ( byte* ) m_holder.GetValue() ) + 120 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
      // U1 marshals the set value as one byte on native calls.
      [param: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
      set
      {
        *( ( bool* ) ( ( ( byte* ) m_holder.GetValue() ) + 120 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      SelectBackupDataWindowNextData local = obj as SelectBackupDataWindowNextData;

      if ( local == null )
        return false;

      bool __retval;

      // The chain stops at the first mismatch. With equal base data and differing Audio values,
      // none of the other six members are read.
      if ( base.Equals( local ) && Audio == local.Audio && FinancialDocuments == local.FinancialDocuments && Images == local.Images && Video == local.Video && Documens == local.Documens && Other == local.Other && SpecifiedFolder == local.SpecifiedFolder )
        __retval = true;
      else
        __retval = false;

      // Keeps both wrappers reachable until every field read above has finished.
      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
