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
/// <summary>
/// Wraps the native feedback sender; its lifetime and lookup come from the base proxy.
/// </summary>
internal class FeedbackSenderProxy : BaseProxy, IFeedbackSender
{
	unsafe internal FeedbackSenderProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
