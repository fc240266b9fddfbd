/*
 * Declares the activation enums and the native interfaces of the activation flow. Each Start
 * method of the hybrid controller takes an IActivationStateChangedCallback and returns a
 * ResultCode, and hands back an IActivationHandler and an ICancellable through out parameters. The
 * callback then receives an ActivationState together with an IActivationHandler. The
 * state-specific handlers (start, form, error, success, authorization) all extend
 * IActivationHandler, so that one parameter can carry any of them. Trial availability uses the
 * same callback-plus-cancellable shape, and the UCP interfaces pass scenario ids for state
 * changes, revocation and rejection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NativeServices = NorveVia.UI.Framework.Eka.NativeServices;
using Optional = NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    public enum ActivationFormType : uint
    {
        Required,
        Optional
    }

    public enum ActivationMode : uint
    {
        Normal,
        OnlyMigration,
        OnlyRegistration
    }

    public enum ActivationRequestType : uint
    {
        Activation,
        ActivationSimulation,
        ReserveSimulation,
        Refreshment,
        Deactivation
    }

    /// <summary>
    /// Two runs of states share this enum. NotStarted through MaxState take positional values 0 to
    /// 17, and Start through Completed take explicit values 18 to 34. As a result
    /// MachineTimeIsNotSynchronized (5) and MachineTimeNotSynchronized (23) are different numbers.
    /// </summary>
    public enum ActivationState : uint
    {
        NotStarted,
        Simulating,
        Activating,
        Refreshing,
        Deactivating,
        MachineTimeIsNotSynchronized,
        DisTokenDigitalSignatureIsInvalid,
        ReceivingDisToken,
        RequestingSignature,
        AuthorizationNeeded,
        DisTokenReceivingError,
        ConnectionError,
        ActivationError,
        RequiredFormReceived,
        OptionalFormReceived,
        RegisteringForm,
        RequestComplete,
        /// <summary>
        /// MaxState is 17, equal to the number of members before it.
        /// </summary>
        MaxState,
        /// <summary>
        /// Start continues one past MaxState, so no two members share a value. A member inserted
        /// anywhere above MaxState would push MaxState to 18, the same number as Start.
        /// </summary>
        Start = 18,
        LocalTime = 19,
        InternetTime = 20,
        Authorization = 21,
        LicenseBrowsing = 22,
        MachineTimeNotSynchronized = 23,
        NoCodeConflictException = 24,
        FailedCodeEntering = 25,
        NeedByPassSignatureCheck = 26,
        CheckCompleted = 27,
        RecoverableError = 28,
        NetworkProblem = 29,
        Error = 30,
        RequiredForm = 31,
        OptionalForm = 32,
        NeedReceiveRewriteKey = 33,
        Completed = 34
    }

    /// <summary>
    /// Joins the plain handler and finish-handler interfaces, and adds GetResult, which returns an
    /// int result code.
    /// </summary>
    [Interface(Id = 3879570428)]
    public interface IActivationErrorHandler : NativeServices.IUnknownInterface, IActivationHandler, IActivationFinishHandler, IDisposable
    {
        int GetResult();
    }

    /// <summary>
    /// Because it extends IActivationErrorHandler, a receiver gets GetResult as well as the local
    /// and server DateTime values to compare.
    /// </summary>
    [Interface(Id = 2553968950)]
    public interface IActivationMachineTimeNotSynchronizedHandler : NativeServices.IUnknownInterface, IActivationErrorHandler, IDisposable
    {
        DateTime GetLocalTime();
        DateTime GetServerTime();
    }

    /// <summary>
    /// Inherits GetActivationForm and SubmitFormData from the required-form handler and adds Skip.
    /// An optional form can therefore be either submitted or skipped, while a required one has only
    /// the submit path.
    /// </summary>
    [Interface(Id = 754119378)]
    public interface IActivationOptionalFormHandler : NativeServices.IUnknownInterface, IActivationRequiredFormHandler, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Skip();
    }

    /// <summary>
    /// The form comes out as raw bytes and the posted data goes back as raw bytes. This interface
    /// does not interpret either of them.
    /// </summary>
    [Interface(Id = 3747676185)]
    public interface IActivationRequiredFormHandler : NativeServices.IUnknownInterface, IActivationHandler, IDisposable
    {
        IList<byte> GetActivationForm();
        [return: MarshalAs(UnmanagedType.U1)]
        bool SubmitFormData(IList<byte> postData);
    }

    [Interface(Id = 3151273961)]
    public interface IActivationStartHandler : NativeServices.IUnknownInterface, IActivationHandler, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool Start();
    }

    /// <summary>
    /// The handler of the check-completed (authorization) state. The activation steps only check
    /// that the handler provides it and call nothing on it; its interface id is not in the code.
    /// </summary>
    public interface IActivationAuthorizationHandler : NativeServices.IUnknownInterface, IActivationHandler, IDisposable
    {
    }

    /// <summary>
    /// Unlike most interfaces here, the state callback and the trial callback below do not extend
    /// IDisposable.
    /// </summary>
    [Interface(Id = 1162709377)]
    public interface IActivationStateChangedCallback : NativeServices.IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnActivationStateChanged(ActivationState state, IActivationHandler handler);
    }

    /// <summary>
    /// Gives the outcome of a successful activation: the ticket as bytes, the activation code as a
    /// string, and the ticket's data type.
    /// </summary>
    [Interface(Id = 611522909)]
    public interface IActivationSuccessHandler : NativeServices.IUnknownInterface, IActivationHandler, IDisposable
    {
        IList<byte> GetTicket();
        string GetActivationCode();
        /// <summary>
        /// ticketDataType is passed by ref, so C# requires the caller to assign it first, for
        /// example to TicketDataType.Unknown (0). The bool return is separate from whatever the
        /// callee leaves in that variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTicketDataType(ref TicketDataType ticketDataType);
    }

    [Interface(Id = 2733223818)]
    public interface IHybridActivationRequestController : NativeServices.IUnknownInterface, IDisposable
    {
        ResultCode StartHybridActivation(string activationString, Optional.Option<string> activationSignature, IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
        /// <summary>
        /// The reactivation variants take no activation string. StartHybridReactivationSimulation
        /// also takes no signature.
        /// </summary>
        ResultCode StartHybridReativation(Optional.Option<string> activationSignature, IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
        ResultCode StartHybridActivationSimulation(string activationString, Optional.Option<string> activationSignature, IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
        ResultCode StartHybridReactivationSimulation(IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
        /// <summary>
        /// Deactivation takes the current ticket header in place of an activation string.
        /// </summary>
        ResultCode StartHybridDeactivation(string currentTicketHeader, IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
        /// <summary>
        /// Simulates installing the code as a reserve license, at the given request priority.
        /// </summary>
        ResultCode StartReserveHybridSimulation(string activationString, IActivationStateChangedCallback callback, RequestPriority priority, out IActivationHandler handler, out ICancellable cancellable);
        /// <summary>
        /// Simulates and activates the reserve license already installed (the reserved licence
        /// reference takes no activation string).
        /// </summary>
        ResultCode StartCurrentReserveHybridSimulation(IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
        ResultCode StartCurrentReserveHybridActivation(Optional.Option<string> activationSignature, IActivationStateChangedCallback callback, out IActivationHandler handler, out ICancellable cancellable);
    }

    /// <summary>
    /// GetLicenseInfo takes a CheckInfo by ref, so it must be assigned before the call. The install
    /// methods report their outcome as a ResultCode.
    /// </summary>
    [Interface(Id = 1506901)]
    public interface IHybridActivationSuccessHandler : NativeServices.IUnknownInterface, IActivationHandler, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLicenseInfo(ref CheckInfo licenseInfo);
        ResultCode InstallActiveLicense();
        /// <summary>
        /// Installs the checked code as the reserved license (the reserve-code install step). A
        /// handler with no reserved license to install answers eNotImplemented.
        /// </summary>
        ResultCode InstallReservedLicense() => ResultCode.eNotImplemented;
    }

    [Interface(Id = 3551215651)]
    public interface ITrialAvailabilityCallback : NativeServices.IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTrialAvailabilityReceived(int result, IList<Ucp.Licensing.TrialLicenseInfo> trialAvailability);
    }

    [Interface(Id = 949372825)]
    public interface ITrialAvailabilityProvider : NativeServices.IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The list is passed by ref beside the callback, so the caller must assign it before
        /// calling. The ICancellable comes back through an out parameter.
        /// </summary>
        ResultCode GetTrialAvailabilityAsync(ITrialAvailabilityCallback callback, ref IList<Ucp.Licensing.TrialLicenseInfo> trialAvailability, out ICancellable cancellable);
    }

    [Interface(Id = 2719029443)]
    public interface IUcpHybridActivation : NativeServices.IUnknownInterface, IDisposable
    {
        ResultCode GetUcpHybridActivationData(out UcpHybridActivationData ucpHybridActivationData);
        /// <summary>
        /// res defaults to null, so callers may pass only the scenario id and state. The default
        /// comes from this declaration when the call is made through the interface.
        /// </summary>
        ResultCode OnUcpHybridActivationStateChanged(string scenarioId, CoreXmpp.LicenseProcessingState state, int? res = null);
    }

    [Interface(Id = 766238271)]
    public interface IUcpHybridActivationScenarioRevokedEvents : NativeServices.IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnUcpHybridActivationScenarioRevoked(string scenarioId);
    }

    [Interface(Id = 758703421)]
    public interface IUcpScenarioRejectedEvents : NativeServices.IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnUcpScenarioRejected();
    }

    /// <summary>
    /// Values follow position: NoLicense 0 up to ManualActivationRequired 4. NONE equals 0 and
    /// REL_IN_PROGRESS equals 3. Because two names share each of those numbers, Enum.ToString may
    /// print either one, so compare values, not names.
    /// </summary>
    public enum ReservedLicenseStatus : uint
    {
        NoLicense,
        Available,
        CannotBeAutoActivated,
        AutoActivating,
        ManualActivationRequired,

        // Other names the license restrictors give the members above.
        NONE = NoLicense,
        REL_IN_PROGRESS = AutoActivating
    }

    /// <summary>
    /// Unknown is 0, which is also what an unassigned TicketDataType reads as.
    /// </summary>
    public enum TicketDataType : uint
    {
        Unknown,
        Ticket,
        CompatibilityList
    }
}
