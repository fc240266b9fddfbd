using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/// <summary>
/// The problem is passed by ref so the callee can fill it in when the call returns true.
/// </summary>
[Interface(Id = 0x43DBBF6E)]
public interface IKnownInfraProblemsProvider : IUnknownInterface, IDisposable
{
  [return: MarshalAs(UnmanagedType.U1)]
  bool HasProblem(ref VpnKnownProblems problem);
}

/// <summary>
/// Revocation carries no argument, so receivers clear whatever problem was last published.
/// </summary>
[Interface(Id=0x29409E2C)]
public interface IKnownInfraProblemsEvents : IUnknownInterface, IDisposable
{
  /**
   * @docpublic IKnownInfraProblemsEvents_PlFn_OnInfraProblemPublished
   *
   * @brief Called when infra problem appered.
   *
   * @param problem Type of problem.
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnInfraProblemPublished(VpnKnownProblems problem);

  /**
   * @docpublic IKnownInfraProblemsEvents_PlFn_OnInfraProblemRevoked
   *
   * @brief Called when infra problem dissapeared.
   *
   * @return True if event was accepted and processed, otherwise false.
   */
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnInfraProblemRevoked();
}
