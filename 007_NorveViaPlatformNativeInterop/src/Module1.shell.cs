// Module1 members that RetailToSubscription.cs calls and no built Module1 part declares.
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// The optional first-run wizard and user profile inside an IPM RetailToSubscription
    /// (RetailToSubscription.cs): their presence tests and comparisons run in the native product, code of
    /// this mixed-mode assembly, declared as HasRecommendation/RecommendationsEqual are (Module1.lic5.cs).
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool HasFirstRunWizard(eka.OptionalFirstRunWizard* value);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool FirstRunWizardsEqual(eka.OptionalFirstRunWizard* left, eka.OptionalFirstRunWizard* right);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool HasUserProfile(eka.OptionalUserProfile* value);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool UserProfilesEqual(eka.OptionalUserProfile* left, eka.OptionalUserProfile* right);

    /// Managed copies of the record each optional holds (its value stands first, as in the other eka
    /// optionals), made as CopyRecommendation makes its copy.
    internal static unsafe NorveVia.Platform.NativeInterop.Details.EkaStruct CopyFirstRunWizard(eka.OptionalFirstRunWizard* value) =>
        new NorveVia.Platform.NativeInterop.Eka.Ipm.RetailToSubscriptionFirstRunWizard(NorveVia.Platform.NativeInterop.Details.NativeEkaStructCopy.Copy(
            NorveVia.Platform.NativeInterop.Details.NativeStructInfoAttribute.Get(typeof(NorveVia.Platform.NativeInterop.Eka.Ipm.RetailToSubscriptionFirstRunWizard)).Id, value));

    internal static unsafe NorveVia.Platform.NativeInterop.Details.EkaStruct CopyUserProfile(eka.OptionalUserProfile* value) =>
        new NorveVia.Platform.NativeInterop.Eka.Ipm.RetailToSubscriptionUserProfile(NorveVia.Platform.NativeInterop.Details.NativeEkaStructCopy.Copy(
            NorveVia.Platform.NativeInterop.Details.NativeStructInfoAttribute.Get(typeof(NorveVia.Platform.NativeInterop.Eka.Ipm.RetailToSubscriptionUserProfile)).Id, value));
}
