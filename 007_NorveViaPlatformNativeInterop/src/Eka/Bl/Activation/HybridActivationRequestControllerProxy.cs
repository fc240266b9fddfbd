/*
 * Presents a native object as IHybridActivationRequestController by way of BaseProxy. The eight
 * start methods cover activation, reactivation, deactivation and reserve simulations. All of them
 * throw the exception from NativeObjectCall.Absent() when called through the interface. As a
 * result no handler or cancellable is ever handed back through the out parameters, and the method
 * bodies never use the callback passed in. Callers that reach this proxy get the throw rather than
 * a ResultCode, so any code that expects a started request must handle the exception.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class HybridActivationRequestControllerProxy : BaseProxy, IHybridActivationRequestController
  {
    /// <summary>
    /// Does no work beyond the BaseProxy call, which receives both pointers.
    /// </summary>
    internal unsafe HybridActivationRequestControllerProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// Throws before touching activationString, the optional signature or the callback, so the
        /// caller's handler and cancellable stay unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartHybridActivation(string @activationString, global::NorveVia.UI.Framework.Eka.Optional.Option<string> @activationSignature, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Reactivation variant that takes no activation string. It throws the same way, whether
        /// the signature option holds a value or not.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartHybridReativation(global::NorveVia.UI.Framework.Eka.Optional.Option<string> @activationSignature, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Simulation counterpart of StartHybridActivation with the same parameters. It also
        /// throws, so no simulated request is returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartHybridActivationSimulation(string @activationString, global::NorveVia.UI.Framework.Eka.Optional.Option<string> @activationSignature, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Takes neither an activation string nor a signature. The throw happens as soon as the
        /// method is entered.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartHybridReactivationSimulation(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The body never reads currentTicketHeader; deactivation throws like its siblings.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartHybridDeactivation(string @currentTicketHeader, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The only method here that takes a RequestPriority. The priority value has no effect
        /// because the body throws first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartReserveHybridSimulation(string @activationString, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.RequestPriority @priority, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Works on the current reserve, so no activation string is passed. It still throws.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartCurrentReserveHybridSimulation(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Accepts an optional signature but, like the other start methods, throws before the
        /// signature is used.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController.StartCurrentReserveHybridActivation(global::NorveVia.UI.Framework.Eka.Optional.Option<string> @activationSignature, global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationStateChangedCallback @callback, out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IActivationHandler @handler, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
