namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Hands every native result to the error policy that the host has set, before the caller
    /// checks it; with no policy set the result passes unchanged.
    /// </summary>
    public static class RemotingErrorPolicy
    {
        public static IRemotingErrorPolicy Policy { get; set; }

        public static int ProcessEkaError(int result)
        {
            var policy = Policy;
            return policy != null ? policy.ProcessEkaError(result) : result;
        }

        public static int ProcessPragueError(int result)
        {
            var policy = Policy;
            return policy != null ? policy.ProcessPragueError(result) : result;
        }
    }
}
