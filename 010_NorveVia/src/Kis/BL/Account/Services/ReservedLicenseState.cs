/*
 * Carries a reserved license's state and code; the reserved-code restrictors read its State, and a
 * null instance or an InitialFree state counts as having no reserved code.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Account.Services.Entries;
using NorveVia.Kis.BL.Account.Services.NetStateMonitoring;
using NorveVia.Kis.BL.Account.Services.Restrictors;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Activation.Services;
using NorveVia.Kis.BL.AppShutdownCancellation;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Account.Services;

public class ReservedLicenseState
{
    public LicenseState State { get; set; }
    public string Code { get; set; }
}
