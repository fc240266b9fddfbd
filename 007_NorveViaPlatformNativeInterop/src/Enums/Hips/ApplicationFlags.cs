// The flags of a HIPS application record (HipsFacade Application.Flags, a 64-bit field), under the names the
// application control views test. No value is given anywhere, so each flag takes the next free bit; the
// user-created group flag is named twice (its native name and the application tree's name).
namespace NorveVia.Platform.NativeInterop.Enums.Hips
{
   [System.Flags]
   public enum ApplicationFlags : ulong
   {
      // The group was created by the user
      KL_APPFLAGS_NEW_GROUP_BY_USER = 1,
      UserCreatedGroup = KL_APPFLAGS_NEW_GROUP_BY_USER,
      // The application belongs to one of the system groups
      ApplicationFromSystemGroups = 2,
      // The application is a system one
      GensFlagSystem = 4,
      // The group is a predefined one
      PredefinedGroup = 8,
      // The record is a launch chain
      IsLaunchChain = 16,
   }
}
