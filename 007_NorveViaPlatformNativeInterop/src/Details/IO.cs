// Auto-generated code is not under our control.
#pragma warning disable 1591

using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
  #region ERROR_RECORD_HANDLE

  [StructLayout( LayoutKind.Sequential )]
  internal unsafe partial struct ErrorRecordHandle
  {
    /// <summary>
    /// Returns the same pointer as the implicit conversion below, because both go through GetValue.
    /// Use whichever reads better at the call site.
    /// </summary>
    unsafe public NativeRecord71* value() { return GetValue(); }
    /// <summary>
    /// Lets an ErrorRecordHandle be passed wherever a NativeRecord71 pointer is expected, with no
    /// cast written by the caller.
    /// </summary>
    unsafe public static implicit operator NativeRecord71* ( ErrorRecordHandle value ) { return value.GetValue(); }
    /// <summary>
    /// Returns the stored IStructHolder as it is, so a default-constructed handle returns null
    /// here.
    /// </summary>
    public IStructHolder holder() { return m_value; }

    IStructHolder m_value;
  }

  #endregion //ERROR_RECORD_HANDLE

  #region AVT_RECORD_HANDLE

  [StructLayout( LayoutKind.Sequential )]
  internal unsafe partial struct AvtRecordHandle
  {
    /// <summary>
    /// Same shape as ErrorRecordHandle, for NativeRecord06.
    /// </summary>
    unsafe public NativeRecord06* value() { return GetValue(); }
    unsafe public static implicit operator NativeRecord06* ( AvtRecordHandle value ) { return value.GetValue(); }
    public IStructHolder holder() { return m_value; }

    IStructHolder m_value;
  }

  #endregion //AVT_RECORD_HANDLE

  #region AVS_RECORD_HANDLE

  [StructLayout( LayoutKind.Sequential )]
  internal unsafe partial struct AvsRecordHandle
  {
    /// <summary>
    /// Same shape again, for NativeRecord21.
    /// </summary>
    unsafe public NativeRecord21* value() { return GetValue(); }
    unsafe public static implicit operator NativeRecord21* ( AvsRecordHandle value ) { return value.GetValue(); }
    public IStructHolder holder() { return m_value; }

    IStructHolder m_value;
  }

  #endregion //AVS_RECORD_HANDLE

  #region AVX_RECORD_HANDLE

  [StructLayout( LayoutKind.Sequential )]
  internal unsafe partial struct AvxRecordHandle
  {
    /// <summary>
    /// Same shape again, for NativeRecord64.
    /// </summary>
    unsafe public NativeRecord64* value() { return GetValue(); }
    unsafe public static implicit operator NativeRecord64* ( AvxRecordHandle value ) { return value.GetValue(); }
    public IStructHolder holder() { return m_value; }

    IStructHolder m_value;
  }

  #endregion //AVX_RECORD_HANDLE

  #region DEFINITION_RECORD_HANDLE

  [StructLayout( LayoutKind.Sequential )]
  internal unsafe partial struct DefinitionRecordHandle
  {
    /// <summary>
    /// Unlike the other handles here, this one offers only the implicit conversion to a
    /// NativeRecord07 pointer and has no value() method, so code that needs the pointer must cast.
    /// </summary>
    unsafe public static implicit operator NativeRecord07* ( DefinitionRecordHandle value ) { return value.GetValue(); }
    public IStructHolder holder() { return m_value; }

    IStructHolder m_value;
  }

  #endregion //DEFINITION_RECORD_HANDLE
}
#pragma warning restore 1591
