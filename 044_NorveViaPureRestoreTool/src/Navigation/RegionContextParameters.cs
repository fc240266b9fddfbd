/*
 * Carries a region name together with named parameters for that region. The constructors require a
 * non-blank name and a non-empty key, and Add returns the same instance so calls can be chained.
 */
namespace NorveVia.Pure.RestoreTool.Navigation
{
    using System.Collections.Generic;

    using NorveVia.UI.Framework.Guards;

    public class RegionContextParameters
    {
        public RegionContextParameters(string regionName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(regionName, nameof(regionName));
            RegionName = regionName;
        }

        public RegionContextParameters(string regionName, string key, string value)
            :
            this(regionName)
        {
            Guard.IsNotNullOrEmpty(key, "key", nameof(key));
            Add(key, value);
        }

        public Dictionary<string, object> ContextParameters { get; } = new Dictionary<string, object>();

        public RegionContextParameters Add(string key, object value)
        {
            // Dictionary.Add throws ArgumentException when the key is already present, so each key
            // can be added only once.
            ContextParameters.Add(key, value);
            return this;
        }

        public string RegionName { get; private set; }
    }
}
