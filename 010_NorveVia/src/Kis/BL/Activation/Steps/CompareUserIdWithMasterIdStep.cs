/*
 * Routes share-license token data by whether the signed-in UCP user is the license owner. It goes
 * to ActivateForSameUser when the user ID matches the token's MasterUserId, and to Continue
 * otherwise.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CompareUserIdWithMasterIdStep : ScenarioStepBase, IScenarioStep<ShareLicenseTokenDataResponse>
{
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep Continue { get; set; }

    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep ActivateForSameUser { get; set; }

    public void Execute(ShareLicenseTokenDataResponse tokenInfo)
    {
        Guard.ArgumentIsNotNull(tokenInfo);
        var userId = string.Empty;

        // All four checks must pass. Not being connected, a failed GetUserId, an ID that does not
        // parse as a GUID, or a different GUID each lead to Continue. The values are compared as
        // Guid values, not as strings, so letter case in the ID text does not affect the match.
        if ((Services).IsConnectedToUcp() &&
             (Services).UcpClient.GetUserId(ref userId) == ResultCode.sOk &&
             Guid.TryParse(userId, out var userIdGuid) &&
             userIdGuid == tokenInfo.MasterUserId)
        {
            Trace.TraceError("Share license for same user");
            Controller.ExecuteStep(ActivateForSameUser);
        }
        else
            Controller.ExecuteStep(Continue);
    }
}
