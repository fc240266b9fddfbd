/*
 * Decides whether two device session keys are equal by device name (ignoring case), device type
 * and process id. A single shared instance supplies these rules to hashed collections and lookups.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
    public sealed class AudioVideoDeviceSessionKeyComparer : IEqualityComparer<AudioVideoDeviceSessionKey>
    {
        public static readonly AudioVideoDeviceSessionKeyComparer Instance = new AudioVideoDeviceSessionKeyComparer();

        private AudioVideoDeviceSessionKeyComparer()
        {
        }

        public bool Equals(AudioVideoDeviceSessionKey? x, AudioVideoDeviceSessionKey? y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Keys of different runtime types never match, even when their three fields agree.
            if (x is null || y is null || x.GetType() != y.GetType())
            {
                return false;
            }

            return x.DeviceName.Equals(y.DeviceName, StringComparison.OrdinalIgnoreCase)
                && x.DeviceType == y.DeviceType
                && x.UniqueProcessId == y.UniqueProcessId;
        }

        public int GetHashCode(AudioVideoDeviceSessionKey? obj)
        {
            // The name is hashed case-insensitively so that "Cam" and "CAM" hash alike, which
            // keeps GetHashCode consistent with Equals.
            return obj is null
                ? 0
                : HashCode.Combine(StringComparer.OrdinalIgnoreCase.GetHashCode(obj.DeviceName), obj.DeviceType, obj.UniqueProcessId);
        }
    }
}
