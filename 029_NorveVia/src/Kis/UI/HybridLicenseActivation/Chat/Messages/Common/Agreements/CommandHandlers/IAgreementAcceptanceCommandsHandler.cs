/*
 * Commands for an agreement step: back, accept and agreement path; derived interfaces add reject
 * or skip.
 */
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;

public interface IAgreementAcceptanceCommandsHandler
{
    void Back();
    bool CanBack();
    /// <summary>
    /// Per its attribute, agreementPath may be null only when this returns false.
    /// </summary>
    bool GetAgreementPath([MaybeNullWhen(false)] out string agreementPath);
    void Accept();
}

public interface IRejectableAgreementAcceptanceCommandsHandler : IAgreementAcceptanceCommandsHandler
{
    void Reject();
    bool CanReject();
}

public interface ISkippableAgreementAcceptanceCommandsHandler : IAgreementAcceptanceCommandsHandler
{
    void Skip();
}
