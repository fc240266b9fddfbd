/*
 * Launches the setup executable for an install run, with the path and arguments supplied by the
 * update facade, and logs the started process id.
 */
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;

namespace NorveVia.Kis.BL.Activation.Steps
{
  internal sealed class OemInstallNewVersionStep : ScenarioStepBase, IScenarioStep
  {
    public void Execute()
    {
      // Both values start empty and are filled by reference; a path that stays empty fails the
      // assertion.
      var setupPath = string.Empty;
      var arguments = string.Empty;
      Services.ProductUpdateFacade.GetSetupExeParams(SetupRunPurpose.Install, ref setupPath, ref arguments);
      Guard.Assert(!string.IsNullOrEmpty(setupPath));

      Trace.TraceInformation($"Starting setup process '{setupPath}' with arguments '{arguments}'");
      // Only the Process handle is disposed when the method ends; the setup process keeps running.
      using var process = Process.Start(setupPath, arguments);
      Guard.Assert(process is not null);
      Trace.TraceInformation($"Setup process with pid '{process.Id}' started.");
    }
  }
}
