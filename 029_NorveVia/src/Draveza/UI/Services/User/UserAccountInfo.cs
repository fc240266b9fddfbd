/*
 * Holds one account's identifier, names, icon and admin flag; lookups match on UserId and IsAdmin.
 */
namespace NorveVia.Kis.UI.Services.User
{
    public class UserAccountInfo
    {
        public string UserId { get; set; }
        public string UserUniqueName { get; set; }
        public string UserDisplayName { get; set; }
        public UserAccountIcon Icon { get; set; }
        public bool IsAdmin { get; set; }
    }
}
