/*
 * Proxy for a native IUserExperience object through BaseProxy. Its three getters are declared to
 * return an IFeedbackSender, for feature disabling, general feedback and URL feedback. Each throws
 * the exception from NativeObjectCall.Absent(), so none hands back a sender.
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
internal class UserExperienceProxy : BaseProxy, IUserExperience
{
	unsafe internal UserExperienceProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// No IFeedbackSender is returned, not even null.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IUserExperience.GetFeedbackSenderForFeatureDisabling() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The general-feedback sender throws the same way, unconditionally.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IUserExperience.GetFeedbackSenderForGeneralFeedback() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The safeBrowserType argument does not change the result, because every BrowserType leads
        /// to the throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IFeedbackSender global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience.IUserExperience.GetFeedbackSenderForUrlFeedback(global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.BrowserType @safeBrowserType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
