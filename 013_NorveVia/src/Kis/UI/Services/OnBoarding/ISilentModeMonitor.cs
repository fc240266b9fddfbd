/*
 * Paired calls that mark entering and leaving silent mode during onboarding.
 */
namespace NorveVia.Kis.UI.Services.OnBoarding;

public interface ISilentModeMonitor
{
    void EnterSilentMode();

    void ExitSilentMode();
}
