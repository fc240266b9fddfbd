namespace NorveVia.UI.Core.Ucp
{
    public interface IUcpProfileCompletionCallback
    {
        void OnSuccess();

        void OnError(int resultCode);
    }
}
