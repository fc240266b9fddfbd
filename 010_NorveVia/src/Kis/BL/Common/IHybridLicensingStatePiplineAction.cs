/*
 * One step in a state reporting chain: it receives the state and the handler, and can pass them on
 * through nextAction.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using System;

namespace NorveVia.Kis.BL.Common
{
    internal interface IHybridLicensingStatePiplineAction
    {
        void ReportState(HybridLicensingState state, IHybridActivationHandler handler, Action<HybridLicensingState, IHybridActivationHandler> nextAction);
    }
}
