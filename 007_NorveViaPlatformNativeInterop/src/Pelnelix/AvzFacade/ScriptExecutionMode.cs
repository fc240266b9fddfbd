namespace NorveVia.Platform.NativeInterop.Eka.AvzFacade
{
    /// <summary>
    /// Values are fixed numeric codes shared with native code; keep them unchanged.
    /// </summary>
    public enum ScriptExecutionMode : uint
    {
        Unknown         = 0x00,
        Check           = 0x01,
        Fix             = 0x02,
        SuperFix        = 0x03,
        CheckUndo       = 0x04,
        Undo            = 0x05,
        // The file shredder's run mode (FileShredderService): the next free value, none is given.
        WaitForTaskCompletion = 0x06,
    }
}
