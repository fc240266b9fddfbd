using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    /// <summary>
    /// The native challenge-response facade, with the members the Kes challenge service calls. Id: the interop
    /// factory's id of its proxy (CRC-32 of "product.encryption_common.IChallengeResponseFacade2").
    /// </summary>
    [Interface(Id = 1094763469u)]
    public interface IChallengeResponseFacade2 : IUnknownInterface, IDisposable
    {
        ResultCode GetActiveChallenges(ref IList<ChallengeInfoUI> activeChallenges);

        ResultCode ActivateResponse(string responseFilePath);

        ResultCode CancelChallenge(ulong uniqueId);
    }

    /// <summary>
    /// Event sink of the challenge-response facade, written from ChallengeResponseFacadeEvents, which implements it.
    /// Id: CRC-32 of "product.encryption_common.IChallengeResponseFacadeEvents", the rule its subscription's id
    /// (1121026485) follows.
    /// </summary>
    [Interface(Id = 2264677474u)]
    public interface IChallengeResponseFacadeEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnChallengeTriggered(ChallengeInfoUI challengeInfo);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnActiveChallengesChanged();

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnExternalResponseActivation(int activationResult);
    }

    internal partial class ChallengeResponseFacade2Proxy
    {
        ResultCode IChallengeResponseFacade2.GetActiveChallenges(ref IList<ChallengeInfoUI> activeChallenges) => throw NativeObjectCall.Absent();

        ResultCode IChallengeResponseFacade2.ActivateResponse(string responseFilePath) => throw NativeObjectCall.Absent();

        ResultCode IChallengeResponseFacade2.CancelChallenge(ulong uniqueId) => throw NativeObjectCall.Absent();
    }

    // The other halves of ChallengeResponseFacadeEvents and its subscription (their files call ReleaseNativeResources
    // and DisposeInternal and declare none): the native cleanup functor and subscription controller belong to the
    // native product (a host that can't be had here), so the sink drops its pointers to them.
    public partial class ChallengeResponseFacadeEvents
    {
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }

    public sealed partial class ChallengeResponseFacadeEventsSubscription
    {
        private unsafe void DisposeInternal()
        {
            m_subscriptionController = null;
        }
    }
}
