/*
 * Adapts a native object to IUcpAccountRequests through BaseProxy, covering license, masked email,
 * signed binding, license issue, availability and connection requests. Every explicit member
 * throws the exception from NativeObjectCall.Absent(). As a result no ResultCode is returned, no
 * callback fires and no out controller reaches the caller. Several requests come in pairs, one
 * taking a LicenseKind and one not, and both forms of each pair end the same way.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class UcpAccountRequestsProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IUcpAccountRequests
    {
        /// <summary>
        /// The native object and service locator pointers go straight to BaseProxy; this class
        /// declares no fields of its own.
        /// </summary>
        internal UcpAccountRequestsProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Results would go through IUcpAccountLicensesCallback, but the throw means the callback
        /// is never reached and cancellable stays unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.GetLicenses(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountLicensesCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This form hands back an IAsyncOperationController through the out parameter named
        /// cancellable, unlike the ICancellable outs of the neighbouring requests. The throw means
        /// it is never assigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.GetSignedBinding(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IUserLicenseSignedBindingCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.GetMaskedEmail(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountMaskedEmailCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The activationCode string is never inspected, so any code, whatever its content, ends in
        /// the same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.GetMaskedEmailByCode(string @activationCode, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountMaskedEmailCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// tierId is an unsigned value that is never checked; every tier leads to the same throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.IssueTrialLicense(uint @tierId, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountIssueLicenseCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.IssueFreeLicense(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountIssueLicenseCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Has the same callback-plus-cancellable shape as GetLicenses, and the same outcome.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.GetDaldarioAvailability(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountDaldarioAvailabilityCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Unlike most members here, the ConnectToUcp forms return only a ResultCode, with no
        /// callback or out parameter; they still throw instead.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.ConnectToUcp(string @maskedEmail) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The LicenseKind overload of ConnectToUcp behaves the same as the one that takes only the
        /// masked email.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.ConnectToUcp(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.LicenseKind @licenseKind, string @maskedEmail) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// LicenseKind overload of GetMaskedEmail; like the plain form, it never calls the
        /// callback.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.GetMaskedEmail(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.LicenseKind @licenseKind, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountMaskedEmailCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// LicenseKind overload of GetSignedBinding, again with an IAsyncOperationController out
        /// parameter named cancellable.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.GetSignedBinding(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.LicenseKind @licenseKind, global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IUserLicenseSignedBindingCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither AddLicenseByActivationCode form takes a code argument; both pass only the
        /// callback, and both throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.AddLicenseByActivationCode(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.LicenseKind @licenseKind, global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests.AddLicenseByActivationCode(global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.IAddLicenseByActivationCodeCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
