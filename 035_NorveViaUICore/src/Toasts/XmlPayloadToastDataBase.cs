/*
 * Common toast settings for subclasses that supply their XML through GetToastPayload; Group is
 * fixed, and the tracking id is Guid.Empty unless overridden.
 */
using System;

namespace NorveVia.UI.Core.Toasts
{
    public abstract class XmlPayloadToastDataBase
    {
        private const string DefaultGroup = @"KL";

        public abstract string GetToastPayload();

        public string Tag { get; set; }

        public string Group { get; } = DefaultGroup;

        public bool SuppressPopup { get; set; }

        /// <summary>
        /// A zero timeout gives MinValue; otherwise the value is recomputed from the clock on each
        /// read.
        /// </summary>
        public DateTimeOffset ExpirationTime => this.Timeout == TimeSpan.Zero ? DateTimeOffset.MinValue : DateTimeOffset.Now.Add(this.Timeout);

        public bool RemovePreviousOccurrence { get; set; }

        public TimeSpan Timeout { get; set; }

        public virtual Guid GetToastTrackingId() => Guid.Empty;
    }
}
