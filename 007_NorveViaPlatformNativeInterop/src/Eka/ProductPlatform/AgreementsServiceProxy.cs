/*
 * Managed proxy that presents a native object as IAgreementsService. It covers a post-install
 * call, scheduling and clearing agreement registration, listing main and auxiliary agreements,
 * setting acceptance singly, by version or in bulk, and reading acceptance facts. The constructor
 * forwards its pointers to BaseProxy. Every one of the twelve explicit members throws the
 * exception from NativeObjectCall.Absent().
 */
#pragma warning disable 1591

using System.Collections.Generic;
using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    internal unsafe class AgreementsServiceProxy
        : BaseProxy
        , IAgreementsService
    {
        /// <summary>
        /// Nothing of its own is stored, and both pointers go to BaseProxy.
        /// </summary>
        internal  AgreementsServiceProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.PostInstall() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes the same AcceptanceFact type that AggregatedAgreementsEvents passes to its
        /// handlers, but here the fact is never read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.ScheduleRegisterAgreement(global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact @fact) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref agreements list stays exactly as the caller passed it, since the body throws
        /// before any assignment.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.GetAgreementsInfo(ref IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementInfo> @agreements) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.GetAuxiliaryAgreementsInfo(ref IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AgreementInfo> @agreements) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.SetAgreementAccepted(string @type, bool @isAccepted) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.GetAgreementAcceptedFact(string @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// GetAgreementAcceptedFact is declared to return a ResultCode, while this variant is
        /// declared to return the AcceptanceFact itself. Both throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.GetAgreementAcceptedFactEx(string @agreementId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.GetMainAgreementAcceptedFact(string @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.IsAgreementAvailable(string @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.SetVersionedAgreementAccepted(string @type, string @version, bool @isAccepted) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.ClearScheduleRegisterAgreement() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The info list is never enumerated, so an empty or null list gets the same exception as a
        /// full one.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAgreementsService.SetAgreementsAcceptance(IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.AgreementIdAcceptance> @info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
