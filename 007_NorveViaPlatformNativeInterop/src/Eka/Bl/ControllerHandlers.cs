namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Base of the handlers that the incompatible software controller hands to its state callback;
    /// each state's handler (IncompatibleSoftwareControllerHandlers.cs) derives from it.
    /// </summary>
    public interface IIncompatibleSoftwareControllerHandler : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
    }

    /// <summary>
    /// Base of the handlers that the request tier controller hands out with each RequestTierState.
    /// </summary>
    public interface IRequestTierHandler : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
    }
}
