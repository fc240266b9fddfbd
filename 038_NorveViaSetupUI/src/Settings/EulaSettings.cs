/*
 * Two agreement flags, read and written together as one object.
 */
namespace NorveVia.Setup.UI.Settings
{
    public class EulaSettings
    {
        public bool IsEulaAgree { get; set; }
        public bool IsPrivacyPolicyAgree { get; set; }
    }
}
