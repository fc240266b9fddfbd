namespace NorveVia.Platform.NativeInterop.Eka.Ipm {
    using System;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Numbering starts at Monday = 1 with 0 as Unknown, unlike System.DayOfWeek where Sunday is 0;
    /// convert explicitly, never by cast.
    /// </summary>
    public enum DayOfWeek : uint {
        Unknown = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
        Sunday = 7
    }

    public enum FrwTrialOfferBlockBehavior : uint {
        Default = 0,
        Hidden = 1,
        Customize = 2,
        // Other spellings the trial-promo steps use: a block with its own tier settings is the
        // customized one; the default block stands for the product's own tier.
        CustomOffer = Customize,
        Tier = Customize,
        ProductTier = Default,
        Test = Default
    }

    [Interface(Id = 1151075680)]
    public interface IExtendLicenseContentAsyncCallback : IUnknownInterface {
        /// <summary>
        /// The result code and the content list arrive together; an empty list may come with a
        /// failing result.
        /// </summary>
        ResultCode OnResult(int result, IList<ExtendLicenseContent> contents);
    }

    [Interface(Id = 3905504433)]
    public interface IIpmExtendLicenseContentProvider : IUnknownInterface, IDisposable {
        /// <summary>
        /// The returned controller can cancel the pending request; the callback fires later, not
        /// inside this call.
        /// </summary>
        ResultCode GetExtendLicenseContentAsync(IList<Guid> licenseIds, IExtendLicenseContentAsyncCallback callback, out ICancellable operationController);
    }

    /// <summary>
    /// Fixed at 24 bytes like the other native stubs, so the field alone does not define the size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct ExtendLicenseContentAsyncCallbackStub {
        long agil;
    }
    /// <summary>
    /// Numeric order matters to any code that compares statuses, with Valid highest.
    /// </summary>
    public enum LicenseStatus : uint {
        Unknown = 0,
        Blocked = 1,
        Limited = 2,
        Valid = 3
    }

    public enum LicenseType : uint {
        Unknown = 0,
        Free = 1,
        Commercial = 2,
        Beta = 3,
        Trial = 4,
        Test = 5,
        Oem = 6,
        Subscription = 7,
        SubscriptionLimit = 8
    }

    public enum LinkLocation : uint {
        Hidden = 0,
        Top = 1,
        Bottom = 2
    }

    public enum MoreButtonColor : uint {
        None = 0,
        Pink = 1,
        Red = 2,
        Brown = 3,
        Lime = 4,
        Green = 5,
        Blue = 6
    }

    public enum OfferCompatibleOs : uint {
        Unknown = 0,
        Windows = 1,
        Linux = 2,
        Android = 3,
        IOs = 4,
        Osx = 5
    }

    public enum RecommendationDisplaySettings : uint {
        Unknown = 0,
        Hidden = 1,
        NotificationCenter = 2,
        NotificationCenterAndMainPage = 3
    }

    public enum RecommendationType : uint {
        Unknown = 0,
        Embedded = 1,
        Custom = 2
    }

    public enum RegistrationForm : uint {
        Disabled = 0,
        Optional = 1,
        Mandatory = 2,
        // The form type part 029's portal service tests for (connection allowed without an
        // activation target); the code gives no value: next free value.
        Zalsalio = 3,
        RegistrationFormTypeReg = 4,
        // The form Kis's UCP client facade tests for before letting IPM skip activation; no file
        // gives its value: next free value.
        ProposalForLicensedProduct = 5
    }

    [Interface(Id = 3795059251)]
    public interface IFilteringParamsUpdater : IUnknownInterface, IDisposable {
        /// <summary>
        /// Completion is signalled through the callback, not by the return code of this call.
        /// </summary>
        ResultCode UpdateAsync(IFilteringParamsUpdateCallback callback);
    }

    [Interface(Id = 1780484539)]
    public interface IFilteringParamsUpdateCallback : IUnknownInterface {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Completed();
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct FilteringParamsUpdateCallbackStub {
        long agfj;
    }
}
