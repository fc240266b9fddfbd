/*
 * Extends the task context with restore options: an optional target folder and whether to open the
 * threat's directory afterwards. GetRestorePath picks each threat's destination from these.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public sealed class RestoreThreatTaskContext : QuarantineTaskContext
    {
        private readonly string _restorePath;

        /// <summary>
        /// This constructor leaves _restorePath null, so GetRestorePath derives the destination
        /// from the threat's ObjectName.
        /// </summary>
        public RestoreThreatTaskContext(IEnumerable<Threat> threats, bool openThreatDirectoryAfterRestore)
            : base(threats)
        {
            OpenThreatDirectoryAfterRestore = openThreatDirectoryAfterRestore;
        }
        public RestoreThreatTaskContext(IEnumerable<Threat> threats, string restorePath, bool openThreatDirectoryAfterRestore)
            : this(threats, openThreatDirectoryAfterRestore)
        {
            Guard.ArgumentIsNotNullOrEmpty(restorePath, "restorePath must not be null or empty", "restorePath");

            _restorePath = restorePath;
        }

        public bool OpenThreatDirectoryAfterRestore { get; private set; }

        public string GetRestorePath(Threat threat)
        {
            Guard.ArgumentIsNotNull(threat, null, "threat");

            string restorePath;
            if (!string.IsNullOrEmpty(_restorePath))
            {
                // With a target folder, the destination is that folder combined with the name
                // LongPathFile.GetFileNameUnchecked returns for ObjectName.
                restorePath = LongPath.Combine(_restorePath, LongPathFile.GetFileNameUnchecked(threat.ObjectName));
            }
            else
            {
                // Without a target folder, the text before the first '/' is used, so
                // "C:\a\b.zip/c.exe" gives "C:\a\b.zip". A leading '/' leaves tokens[0] empty, and
                // then the whole ObjectName is returned.
                var tokens = threat.ObjectName.Split('/');
                if (tokens.Any() && !string.IsNullOrWhiteSpace(tokens[0]))
                    restorePath = tokens[0];
                else
                    restorePath = threat.ObjectName;
            }

            QuarantineTracer.TraceInformation(threat, ", Restore path {0}", restorePath);

            return restorePath;
        }
    }
}
