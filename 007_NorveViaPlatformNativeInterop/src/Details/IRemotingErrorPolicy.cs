/*
 * Maps an incoming int result code to a returned one, separately for Eka and Prague errors.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    public interface IRemotingErrorPolicy
    {
        int ProcessEkaError(int result);
        int ProcessPragueError(int result);
    }
}
