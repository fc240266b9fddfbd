#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers
{
    /// <summary>
    /// Handler the scenario hands to the UI in the "hybrid activation no license" state: the
    /// no-license step is a code-entry step (NoLicenseMessage), so it takes the waiting-for-code members.
    /// </summary>
    public interface IHybridActivationNoLicenseHandler : IHybridActivationWaitingForActivationCodeHandler
    {
    }
}

