/*
 * Success handler that hands back the CheckInfo given at construction. It does nothing on Finish
 * or Dispose and declines Retry.
 */
using NorveVia.Kis.BL;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Converters;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal class ActivationStepNoSlotsHandler : EkaLikeObject, IHybridActivationSuccessHandler
{
    private readonly CheckInfo _checkInfo;

    public ActivationStepNoSlotsHandler(CheckInfo checkInfo)
    {
        _checkInfo = checkInfo;
    }

    public bool GetLicenseInfo(ref CheckInfo licenseInfo)
    {
        licenseInfo = _checkInfo;

        return true;
    }

    public ResultCode InstallActiveLicense()
    {
        // Neither install method is expected to be called on this handler. Both trip the assertion
        // and return a fixed failure code without installing anything.
        Guard.Assert(false);
        return unchecked((ResultCode)0x80000043);
    }

    public ResultCode InstallReservedLicense()
    {
        Guard.Assert(false);
        return unchecked((ResultCode)0x80000043);
    }

    public void Dispose()
    {
    }

    public ResultCode Finish()
    {
        return ResultCode.sOk;
    }

    /// <summary>
    /// Returning false tells the caller that no retry is offered.
    /// </summary>
    public bool Retry()
    {
        return false;
    }
}
