#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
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
    /// Handler the scenario hands to the UI in the "hybrid activation success" state.
    /// </summary>
    public interface IHybridActivationSuccessHandler : IHybridActivationHandler
    {
        CheckInfo GetLicenseInfo();

        bool Finish();

        bool ShouldShowSuccessMessage();

        Option<RetailToSubscription> GetOptionalSubscriptionContent();

        bool SwitchToWaitingActivation();

        /// <summary>
        /// Only the reserve-code install step offers this; every other success handler has no
        /// reserved license to activate.
        /// </summary>
        bool ActivateReservedLicense() => false;
    }
}

