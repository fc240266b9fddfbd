namespace NorveVia.Platform.NativeInterop
{
    /// <summary>
    /// Success codes are non-negative. Failure codes have the top bit set, so they are negative as
    /// int.
    /// </summary>
    public enum PragueErrorCode : int
    {
        Ok = unchecked(0x00000000),

        OkDecided = unchecked(0x00000001),

        False = unchecked(0x00000003),

        /// <summary>
        /// The unchecked cast is needed because the hex literal is greater than int.MaxValue.
        /// </summary>
        OperationCancelled = unchecked((int)0x80000051),

        NotOk = unchecked((int)0x8000004B),

        NoDeciders = unchecked(0x00000002),

        Abandoned = unchecked((int)0x80000222),

        Timeout = unchecked((int)0x80000221),

        PasswordError = unchecked((int)0x800000C8),

        Already = unchecked((int)0x80000067),

        Prohibited = unchecked((int)0x80000066),

        TaskDisabled = unchecked((int)0x80017005),

        TaskAlreadyRunning = unchecked((int)0xA9960001),

        LogonFailed = unchecked((int)0x80017006),

        /// <summary>
        /// The message handlers' names: handled is a decided request, stop_process one with no
        /// deciders, skip_next_handlers a postponed one.
        /// </summary>
        prague_error_handled = OkDecided,

        prague_error_stop_process = NoDeciders,

        prague_error_skip_next_handlers = False,

        /// <summary>
        /// The profile is gone (a deleted profile's helper answers with it). No value is given
        /// anywhere; it takes the next free failure code.
        /// </summary>
        NoSuchObject = unchecked((int)0x80017007)
    }
}
