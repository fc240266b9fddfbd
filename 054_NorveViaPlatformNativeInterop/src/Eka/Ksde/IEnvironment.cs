using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic Environment
 *
 * @brief Provide access to operation system's functions
 */
[Interface(Id = 0x767D5EBB)]
public interface IEnvironment : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IEnvironment_PlFn_ExpandEnvironmentVars
   *
   * @brief Expand environment strings inside caller process
   *
   * @param name not expanded string
   * @param value expanded string
   * @return true if method succeeds; otherwise, false
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool ExpandEnvironmentVars(string name, ref string value);
}
