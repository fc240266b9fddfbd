/*
 * Bundles a failing GetProfileInfo result with the profile it concerns and builds a log message
 * from them; all four values are set once by the constructor and only read afterwards.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Core.Eka;

namespace NorveVia.Platform.NativeInterop
{
    public struct ProfileErrorResult
    {
        private int _errorValue;
        private ProfileName _profile;
        private string _profileName;
        private ProfileAvailability _profileAvailability;

        public ProfileErrorResult(int errorValue, ProfileName profile, string profileName, ProfileAvailability profileAvailability)
        {
            _errorValue = errorValue;
            _profile = profile;
            _profileName = profileName;
            _profileAvailability = profileAvailability;
        }

        public int ErrorValue => _errorValue;

        public ProfileName Profile => _profile;

        public string ProfileName => _profileName;

        public ProfileAvailability Availability => _profileAvailability;

        /// <summary>
        /// X formats the int as hex, so an error value of 255 gives 0xFF and a negative one prints
        /// its 32-bit pattern.
        /// </summary>
        public string Message => $"Prague error: GetProfileInfo return 0x{ErrorValue:X}. Profile = {Profile}, NativeName = {ProfileName}, ProfileAvailability = {Availability}";
    }
}
