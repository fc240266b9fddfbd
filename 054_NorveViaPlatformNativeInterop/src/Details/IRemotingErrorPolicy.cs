namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Defines a class that generates error codes in situations when remoting infrastructure itself cannot correctly process user call.
    /// </summary>
    /// <remarks>The error codes depends on the interface.</remarks>
    public interface IRemotingErrorPolicy
    {
        /// <summary>
        /// Maps a raw result to the code this interface reports when remoting itself cannot
        /// complete the call.
        /// </summary>
        int ProcessEkaError(int result);
        int ProcessPragueError(int result);
    }
}
