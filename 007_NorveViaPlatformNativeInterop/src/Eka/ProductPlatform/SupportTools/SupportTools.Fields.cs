// The fields of helpUrlParam.cs and startupInfo.cs that their Equals methods read and their files do not hold,
// and the new session configuration the problem recorder fills. Offsets as the interop's other generation of
// these records reads them (a parameter's key at 0 and value at 32; the start-up information's parameter
// list at 0 and start time at 24); the other-instances state, which neither generation reads, is taken to
// fill the 4-byte gap after the 16-byte list.
using F = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools
{
    public partial class HelpUrlParam
    {
        public string Val => F.Text(this, 32);
    }

    public partial class StartupInfo
    {
        public TroubleshooterOtherInstancesState OtherInstancesState => (TroubleshooterOtherInstancesState)F.U32(this, 16);

        public unsafe System.DateTime SessionStartTime => global::Module1.gfs(*(global::datetime_t*)F.At(this, 24));
    }

    public partial class SessionConfig
    {
        // A new native record (the problem recorder fills one to start a session).
        public SessionConfig() { }
    }
}
