/*
 * Keeps the failure count, total count and last error of a start-allow permission transaction for
 * an error view, and refreshes every binding after each update.
 */
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.Enums;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel
{
  public sealed class SetStartAllowPermissionErrorViewModel : BaseViewModel
  {
    public bool HasMultipleErrors { get; private set; }

    public uint FailedOperationCount { get; private set; }

    public uint TotalOperationCount { get; private set; }

    public Platform.NativeInterop.Eka.ResultCode LastError { get; private set; }

    public void UpdateTransactionStatistics(SetStartAllowPermissionResult setStartAllowPermissionResult)
    {
      Guard.ArgumentIsNotNull(setStartAllowPermissionResult);
      // With zero failures only HasMultipleErrors is cleared. The counts and LastError keep
      // whatever an earlier update stored.
      if (setStartAllowPermissionResult.FailedOperationCount == 0U)
      {
        this.HasMultipleErrors = false;
      }
      else
      {
        // One failure gives false; two or more give true.
        this.HasMultipleErrors = setStartAllowPermissionResult.FailedOperationCount != 1U;
        this.FailedOperationCount = setStartAllowPermissionResult.FailedOperationCount;
        this.TotalOperationCount = setStartAllowPermissionResult.TotalOperationCount;
        this.LastError = setStartAllowPermissionResult.LastError;
      }
      this.RaiseAllPropertiesChanged();
    }
  }
}
