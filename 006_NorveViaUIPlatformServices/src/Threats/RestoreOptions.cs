namespace NorveVia.UI.Platform.Services.Threats
{

// DO NOT remove, CHANGE, ] !
public enum RestoreOptions
{
    RestoreByDefault = 0,
    ReplaceExistingFile = 1,
    DiscardThreatAfterRestore = 2
};

} // NorveVia.UI.Platform.Services.Threats
