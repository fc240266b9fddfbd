/*
 * Exposes the text file paths of the RDP, EULA and KSN agreements, asking the agreements manager
 * again on every property read.
 */
using System;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.Environment;

public sealed class DeploymentInfoProvider
{
    /// <summary>
    /// This is the agreements manager whose agreement info supplies each path.
    /// </summary>
    private readonly AgreementsManager _pathProvider;

    public string RdpFilePath => _pathProvider.GetAgreementInfo(AgreementType.RDP).TextPath;
    public string EulaFilePath => _pathProvider.GetAgreementInfo(AgreementType.Eula).TextPath;
    public string KsnAgreementFilePath => _pathProvider.GetAgreementInfo(AgreementType.Ksn).TextPath;

    public DeploymentInfoProvider(AgreementsManager pathProvider)
    {
        pathProvider.ArgumentIsNotNull();
        _pathProvider = pathProvider;
    }
}
