/*
 * Creates a subaccount under the license owner named in share-license token data. Execute stores
 * the data and calls StartRequest. The override builds SubaccountCreateParams from MasterUserId
 * and sends it through the base CreateSubAccount, and a successful create moves to Done. Errors
 * are routed by UCP result code. A missing owner goes to NoOwner without a base error report. A
 * wrong GUID is reported and then goes to Back. Any other code is only reported.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.DataCollection;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.Common;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.KLS;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.UserDataCollection;
using NorveVia.Kis.UserDataCollection;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CreateSubAccountStep : BaseShareLicenseRequestStep, IScenarioStep<ShareLicenseTokenDataResponse>
{
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep Done { get; set; }

    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep Back { get; set; }

    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep NoOwner { get; set; }
    /// <summary>
    /// Token data from the latest Execute. StartRequestImpl guards it as not null, so it must be
    /// set before the request starts.
    /// </summary>
    private ShareLicenseTokenDataResponse? _shareLicenseTokenData;

    public void Execute(ShareLicenseTokenDataResponse data)
    {
        _shareLicenseTokenData = data;
        StartRequest();
    }

    /// <inheritdoc />
    protected override ResultCode StartRequestImpl()
    {
        Guard.IsNotNull(_shareLicenseTokenData);
        var param = new SubaccountCreateParams { LicenseOwnerId = _shareLicenseTokenData.MasterUserId };
        return CreateSubAccount(param);
    }

    /// <inheritdoc />
    protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.EulaBase;

    /// <inheritdoc />
    protected override bool ChangeUser()
    {
        return false;
    }

    /// <inheritdoc />
    protected override void ReportError(int resultCode)
    {
        // The raw int result code from the callback is read as a UcpResultCode to choose the
        // branch.
        switch ((UcpResultCode) resultCode)
        {
            case UcpResultCode.UCP_RESULT_CODE_SUBACCOUNT_OWNER_NOT_EXIST:
                Controller.ExecuteStep(NoOwner);
                break;
            case UcpResultCode.UCP_RESULT_CODE_REQUEST_VALIDATION_WRONG_GUID:
                base.ReportError(resultCode);
                ((Controller)).ExecuteStep((IScenarioStep)Back);
                break;
            default:
                base.ReportError(resultCode);
                break;
        }
    }

    /// <inheritdoc />
    protected override bool OnSubaccountCreated(SubaccountCreateResponse c)
    {
        ((Controller)).ExecuteStep((IScenarioStep)Done);
        return true;
    }

    /// <summary>
    /// Reads the share link token from the execution context. The result may be null.
    /// </summary>
    private string? GetShareLicenseToken()
    {
        return ExecutionContext.ShareLinkToken;
    }
}
