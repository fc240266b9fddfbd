/*
 * Converts between the raw byte stream type carried in access events and AudioVideoDevice. Byte 1
 * maps to Microphone and 2 to Webcam. Any other byte becomes Unknown.
 */
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
    internal static class StreamTypeExtention
    {
        public static AudioVideoDevice ToDeviceType(this byte streamType)
        {
            switch (streamType)
            {
                case 1: return AudioVideoDevice.Microphone;
                case 2: return AudioVideoDevice.Webcam;
                default: return AudioVideoDevice.Unknown;
            }
        }
        /// <summary>
        /// Unknown maps back to 0, so the round trip is not lossless: byte 7 gives Unknown, which
        /// gives 0. Any enum value outside the three listed throws UnexpectedValueException.
        /// </summary>
        public static byte ToStreamType(this AudioVideoDevice deviceType)
        {
            switch (deviceType)
            {
                case AudioVideoDevice.Microphone: return 1;
                case AudioVideoDevice.Webcam: return 2;
                case AudioVideoDevice.Unknown: return 0;
                default:
                    throw new UnexpectedValueException(deviceType);
            }
        }
    }
}
