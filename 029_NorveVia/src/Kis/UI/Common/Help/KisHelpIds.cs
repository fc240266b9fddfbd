namespace NorveVia.Kis.UI.Common.Help
{
    /// <summary>
    /// Help topic keys the views pass to HelpInfo.GetTopicId, which maps each key to its topic id
    /// through the "Help" resource scope (as the literal keys elsewhere, e.g. "ParentalControlCategories").
    /// </summary>
    public static class KisHelpIds
    {
        public const string CompromisedAccounts = "CompromisedAccounts";
        public const string DoNotTrack = "DoNotTrack";
        public const string HomeDeviceProtection = "HomeDeviceProtection";
        public const string LocationServicesTurnedOff = "LocationServicesTurnedOff";
        public const string SafeMoney = "SafeMoney";
        public const string WebCam = "WebCam";
    }
}
