namespace NorveVia.Platform.NativeInterop.Structs
{
    public partial class FileSyncProfile
    {
        /// <summary>
        /// The copy as the profile itself, the form the backup wizard's data factory reads it in (it edits a copy of
        /// a task's settings).
        /// </summary>
        public new FileSyncProfile DeepCopyStruct() => (FileSyncProfile)base.DeepCopyStruct();
    }
}
