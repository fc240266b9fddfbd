/*
 * Declares the safe-browsing contracts: browser kinds, a monitor queried by process id, and
 * services that launch browsers, list them and clear credentials. It also declares a feedback path
 * in which IUserExperience hands out IFeedbackSender objects and IUrlFeedback takes one of them.
 * Every bool result and bool parameter crosses as one byte, and lists and state come back through
 * ref parameters.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    public enum BrowserType : uint
    {
        Undefined,
        Default,
        /// <summary>
        /// The retired members keep their slots, so Firefox stays 3 and Chrome stays 4. Removing
        /// one would shift every value after it.
        /// </summary>
        NotUsedAnymoreValue3,
        Firefox,
        Chrome,
        Safari,
        NotUsedAnymoreValue1,
        NotUsedAnymoreValue2,
        YandexBrowser,
        Opera,
        /// <summary>
        /// The explicit 10 equals the implicit value after Opera (9), which keeps EdgeChromium at
        /// 10 if members above are removed.
        /// </summary>
        EdgeChromium = 10
    }

    [Interface( Id = 160464402U)]
    public interface IBrowserMonitor : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSafeBrowserInstanceId(long pid, ref ulong browserInstanceId);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSafeBrowser(long pid);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBrowserProtectionState(long pid, ref uint state);

        /// <summary>
        /// The includeLightAgents flag is marshalled as one byte, the same as the result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool HasSafeBrowsersOfType(BrowserType type, string userId, [MarshalAs(UnmanagedType.U1)]bool includeLightAgents);

        /// <summary>
        /// The root process ids come back through the ref list, and the bool reports whether the
        /// call succeeded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAllRootSafeBrowsers(ref IList<long> rootPids, [MarshalAs(UnmanagedType.U1)]bool includeLightAgents);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSafeBrowserHypervisorProtectionStatus(long pid, ref Bl.HypervisorSupportState result);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSafeBrowserStartupInfo(long pid, ref SafeBrowserStartupInfo info);
    }

    [Interface( Id = 778328510U)]
    public interface ITaskSettingsConfigurator : IUnknownInterface, IDisposable
    {
        UserUrlSettings ConfigureUserUrlSettings(string url);
    }

    /// <summary>
    /// Undefined is the last value, 3, after Ask (0), Enable (1) and Ignore (2).
    /// </summary>
    public enum StartAction : uint
    {
        Ask = 0x0000,
        Enable = 0x0001,
        Ignore = 0x0002,
        Undefined = 0x0003,
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials
{
    [Interface( Id = 231507907U)]
    public interface ICredentialsDataCleaner : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// One method clears credentials for a user's process id and the other clears them for a
        /// list of URL masks.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearCredentialsData(long userPid);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearCredentialsDataByUrlMasks(IList<string> urlMasks);
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
    [Interface( Id = 2036227313U)]
    public interface ISafeBrowsersListGetter : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The attribute still applies to GetBrowsersList even with the blank line after it, so the
        /// result crosses as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]

        bool GetBrowsersList(long pid, ref IList<BrowserType> browsersList);
    }

    [Interface( Id = 902141405U)]
    public interface IUiSafeBrowserLauncher : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Launch reports failure through a ResultCode, while the other two methods return one-byte
        /// bools.
        /// </summary>
        ResultCode Launch(LaunchInfo launchInfo);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OpenInformationalWindow(LaunchInfo launchInfo);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsFirstSafeBrowserLaunch();
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
{
    /// <summary>
    /// MinStars and OneStar share 1, and MaxStars and FiveStars share 5. A check from MinStars to
    /// MaxStars therefore covers one to five stars and leaves out NoStars (0).
    /// </summary>
    public enum FeedbackRating : uint
    {
        NoStars,
        MinStars = 1,
        OneStar = 1,
        TwoStars,
        ThreeStars,
        FourStars,
        FiveStars,
        MaxStars = 5
    }

    [Interface( Id = 109609362U)]
    public interface IFeedbackSender : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool SendFeedback(FeedbackInfo info);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CanSendFeedback();

        AdditionalSentInfo GetAdditionalSentData(long userPid);
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct UrlFeedbackStub
    {
        /// <summary>
        /// Size = 24 pads the struct beyond this 8-byte field.
        /// </summary>
        private long agha;
    }

    /// <summary>
    /// Unlike the other interfaces here, IUrlFeedback does not extend IDisposable. Its request
    /// takes the sender that delivers the rating.
    /// </summary>
    [Interface( Id = 3602196026U)]
    public interface IUrlFeedback : IUnknownInterface
    {
        ResultCode RequestUrlFeedback(string url, FeedbackRating defaultFeedbackRating, IFeedbackSender sender);
    }

    [Interface( Id = 1191990712U)]
    public interface IUserExperience : IUnknownInterface, IDisposable
    {
        IFeedbackSender GetFeedbackSenderForFeatureDisabling();

        IFeedbackSender GetFeedbackSenderForGeneralFeedback();

        /// <summary>
        /// Only the URL sender depends on which safe browser type is given.
        /// </summary>
        IFeedbackSender GetFeedbackSenderForUrlFeedback(BrowserType safeBrowserType);
    }
}
