/*
 * Declares a fixed set of illustration identifiers, numbered implicitly from 0 to 11 in
 * declaration order, as the inline markers show.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Setup.Illustrations
{
    public enum UIKitIllustration_Common
    {
        /*0*/ UIKitUnset,
        /*1*/ ErrorContinueInstallation,
        /*2*/ ErrorInstallationError,
        /*3*/ ErrorInstallationPacketError,
        /*4*/ IncompatibleSoftDeleted,
        /*5*/ InstallationCommonError,
        /*6*/ InstallationProcess,
        /*7*/ InstallationPromo,
        /*8*/ InstallationReady,
        /*9*/ Reboot,
        /*10*/ TfuWelcome,
        /*11*/ WelcomePage,
    }
}
