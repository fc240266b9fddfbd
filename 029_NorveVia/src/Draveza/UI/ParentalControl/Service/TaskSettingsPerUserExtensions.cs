/*
 * Extension helpers look up a user's settings entry by user ID; the existence check reuses that
 * lookup and tests for null.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public static class TaskSettingsPerUserExtensions
    {
        public static TaskSettingsPerUserItem FindUserSettings(this TaskSettingsPerUser taskSettings, string userId)
        {
            // String == is ordinal and case-sensitive, so with duplicate IDs the first entry wins
            // and no match gives null.
            return taskSettings.users.Cast<TaskSettingsPerUserItem>().FirstOrDefault(user => user.UserId == userId);
        }

        public static bool HasUserSettingsFor(this TaskSettingsPerUser taskSettings, string userId)
        {
            return taskSettings.FindUserSettings(userId) != null;
        }
    }
}
