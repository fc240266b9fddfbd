namespace NorveVia.UI.Core.Ucp
{
    /// <summary>
    /// A UCP operation in flight: Cancel drops its later callbacks.
    /// </summary>
    public interface ICancellable
    {
        void Cancel();
    }
}
