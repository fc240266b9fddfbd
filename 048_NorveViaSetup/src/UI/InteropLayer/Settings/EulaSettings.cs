/*
 * Holds two agreement flags as sequential 4-byte BOOL fields, exchanged through IBackendHost's
 * GetEulaSettings and SetEulaSettings.
 */
using System.Runtime.InteropServices;
namespace NorveVia.Setup.UI.InteropLayer.Settings
{
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct EulaSettings
    {
        public bool IsEulaAgree;
        public bool IsPrivacyPolicyAgree;
    }
}
