/*
 * Proxy for a native IFeedbackSender, built through BaseProxy from IObject and IServiceLocator
 * pointers. UserExperienceProxy's getters are typed to return this interface. All three members
 * throw the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
{
internal class FeedbackSenderProxy : BaseProxy, IFeedbackSender
{
	unsafe internal FeedbackSenderProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// The FeedbackInfo is not sent or examined, and the call throws instead of returning a
        /// bool.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender.SendFeedback(global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.FeedbackInfo @info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No capability answer is given, because the throw is unconditional.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender.CanSendFeedback() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// userPid is not examined, and no AdditionalSentInfo is built.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.AdditionalSentInfo global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender.GetAdditionalSentData(long @userPid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
