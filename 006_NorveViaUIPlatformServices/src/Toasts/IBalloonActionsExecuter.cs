namespace NorveVia.UI.Platform.Services.Toasts
{

/// <summary>
/// Carries out the fix actions offered from notifications.
/// </summary>
public interface IBalloonActionsExecuter
{
    void EnableAutoUpdate();

    bool IsSelfDefenseAllowed { get; } //Returns can status be enabled or request the user's permission.
    bool IsAutoRunAllowed { get; } //Returns can status be enabled or request the user's permission.

    void EnableAutoRun();
    void EnableSelfDefense();
}

} // NorveVia.UI.Platform.Services.Toasts
