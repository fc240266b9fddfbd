// The flags of a process's restriction group (ProcessInfo.Group.Flags, read as a uint), under the names the
// process activity view tests. The two bits the application group names (UserOperation 0x1, UserAddedRule 0x2)
// keep their values; the inherited-from-parent flag takes the next free bit.
namespace NorveVia.Platform.NativeInterop.Enums.ApplicationControl
{
   [System.Flags]
   public enum ProcessGroupFlags : uint
   {
      // The group was assigned by the user (ApplicationGroup.GroupFlags.UserOperation)
      AdminAssigned = 0x1,
      // The process has rules of its own (ApplicationGroup.GroupFlags.UserAddedRule)
      CustomRules = 0x2,
      // The group was taken over from the parent process
      FromParent = 0x4,
   }
}
