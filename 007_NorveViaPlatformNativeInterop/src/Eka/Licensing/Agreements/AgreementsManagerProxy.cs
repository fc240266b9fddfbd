/*
 * Proxy that binds a native IAgreementsManager to .NET through BaseProxy. It covers agreement
 * lists, acceptance-fact registration and acceptance-fact lookups. Each of the eight explicit
 * interface members throws the exception returned by NativeObjectCall.Absent(), so none returns a
 * list, ResultCode or AcceptanceFact and none assigns its out parameter. Callers going through
 * IAgreementsManager get that exception from every member.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
internal class AgreementsManagerProxy : BaseProxy, IAgreementsManager
{
	unsafe internal AgreementsManagerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// No list is returned, neither empty nor null, because the call throws.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.Agreement> global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.GetAgreements() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The out agreement list is never assigned, since the body cannot complete normally.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.GetAuxiliaryAgreements(out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.Agreement> @agreement) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The fact argument is not read or stored, because registering throws before anything
        /// happens.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.RegisterAcceptanceFact(global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact @fact) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// A null or empty facts list gives the same exception as a full one.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.RegisterAcceptanceFacts(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact> @facts) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The agreement string is not looked up, and fact stays unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.GetAcceptanceFact(string @agreement, out global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact @fact) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws instead of returning an AcceptanceFact for the given AgreementWithVersion.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.GetAcceptanceFactWithVersion(global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AgreementWithVersion @agreement) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The full acceptance-fact list throws in the same way.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFact> global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.GetAllAcceptanceFacts() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The list of AcceptanceFactInfo entries also throws.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.AcceptanceFactInfo> global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IAgreementsManager.GetAllAcceptanceFactInfos() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
