/*
 * Bundles the arguments for selecting a licence from UCP: the fetched licences and options,
 * optional EnterNewEmail and RefreshLicenses steps that may stay null, and extend buttons
 * defaulting to empty.
 */
using System.Collections.Generic;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka.Ipm;

#nullable enable
namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class SelectLicenseFromUcpArgs
{
    public required UcpLicensesData Licenses { get; init; }

    public required UcpLicensesSelectionOptions Options { get; init; }

    public IScenarioStep? EnterNewEmail { get; set; }
    public IScenarioStep? RefreshLicenses { get; set; }
    public IList<ExtendLicenseContent> ExtendButtons { get; set; } = [];
}
