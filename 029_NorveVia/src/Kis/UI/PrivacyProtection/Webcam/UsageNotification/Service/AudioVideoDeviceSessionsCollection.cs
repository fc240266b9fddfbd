/*
 * Tracks which device sessions are currently open, grouping session ids under an
 * AudioVideoDeviceSessionKey so a key stays present until its last session ends. Every public
 * method takes the same lock, so callers on different threads see a consistent dictionary and
 * per-key id sets. AddSession and RemoveSession are meant to be called in pairs. RemoveSession
 * reports true only when the final id for a key is removed, which lets a caller react once per key
 * rather than once per session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
    public sealed class AudioVideoDeviceSessionsCollection
    {
        public AudioVideoDeviceSessionsCollection()
        {
            Tracer = ComponentTracer.Get("ApplicationControl", this);
        }

        public bool Contains(AudioVideoDeviceSessionKey key)
        {
            lock (_sessionsLock)
            {
                return _sessions.ContainsKey(key);
            }
        }

        /// <summary>
        /// Unlike the key overload, this scans every key in a loop, matching on process and device
        /// type only. This way any session of that process on that device counts.
        /// </summary>
        public bool Contains(ulong uniqueProcessId, AudioVideoDevice deviceType)
        {
            lock (_sessionsLock)
            {
                return _sessions.Keys.Any(k => k.UniqueProcessId == uniqueProcessId && k.DeviceType == deviceType);
            }
        }

        public void AddSession(AudioVideoDeviceSessionKey key, ulong sessionId)
        {
            lock (_sessionsLock)
            {
                Tracer.TraceInformation($"Add session. Key={key}, sessionId={sessionId}");
                // Adding an id that is already in the set changes nothing, so repeated begin
                // events for one session are harmless.
                if (_sessions.TryGetValue(key, out var sessions))
                {
                    Tracer.TraceInformation($"Key already exists, trying to add session to list. Key={key}, sessionId={sessionId}");
                    if (sessions.Contains(sessionId) == false)
                    {
                        Tracer.TraceInformation($"Session was added. Key={key}, sessionId={sessionId}");
                        sessions.Add(sessionId);
                    }
                }
                else
                {
                    Tracer.TraceInformation($"Register new key. Key={key}, sessionId={sessionId}");
                    sessions = new HashSet<ulong> {sessionId};
                    _sessions.Add(key, sessions);
                }
            }
        }

        /// <summary>
        /// Returns true only when this call empties the key's set and removes the key. For example,
        /// with sessions {5, 9}, removing 5 returns false and removing 9 returns true. An unknown
        /// key, or an id not in the set while others remain, returns false.
        /// </summary>
        public bool RemoveSession(AudioVideoDeviceSessionKey key, ulong sessionId)
        {
            lock (_sessionsLock)
            {
                Tracer.TraceInformation($"Trying to remove session. Key={key}, sessionId={sessionId}");
                if (_sessions.TryGetValue(key, out var sessions))
                {
                    sessions.Remove(sessionId);
                    // An empty set is never kept in the dictionary, so Contains(key) is true
                    // exactly while at least one session id remains.
                    if (sessions.None())
                    {
                        Tracer.TraceInformation($"Delete the last session of the key={key}, sessionId={sessionId}");
                        _sessions.Remove(key);
                        return true;
                    }
                }
                else
                {
                    Tracer.TraceWarning($"There is no session. Key={key}, sessionId={sessionId}");
                }


                return false;
            }
        }

        private ComponentTracer Tracer { get; }

        private readonly object _sessionsLock = new object();

        /// <summary>
        /// Keys are compared through AudioVideoDeviceSessionKeyComparer.Instance rather than the
        /// key type's own equality.
        /// </summary>
        private readonly Dictionary<AudioVideoDeviceSessionKey, ISet<ulong>> _sessions =
            new Dictionary<AudioVideoDeviceSessionKey, ISet<ulong>>(AudioVideoDeviceSessionKeyComparer.Instance);
    }
}
