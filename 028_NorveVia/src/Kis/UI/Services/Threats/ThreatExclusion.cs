/*
 * Holds one threat exclusion rule as plain settable data: a description, an enabled flag, object
 * and verdict masks, and a list of components.
 */
#region Using directives

using System.Collections.Generic;
using NorveVia.Kis.UI.Services.Threats;

#endregion


namespace NorveVia.Kis.UI.Services.Threats
{
    public class ThreatExclusion
    {
        /// <summary>
        /// Starts every property non-null: empty strings, an empty component list, and the
        /// exclusion enabled.
        /// </summary>
        public ThreatExclusion()
        {
            Description  = string.Empty;
            IsEnabled    = true;
            ObjectMask   = string.Empty;
            VerdictMask  = string.Empty;
            Components = new List<ThreatExclusionComponent>();
        }

        public string Description { get; set; }
        public bool IsEnabled { get; set; }
        public string ObjectMask { get; set; }
        public string VerdictMask { get;set; }
        public List<ThreatExclusionComponent> Components { get; set; }
    }
}
