using System;

namespace NorveVia.Setup.UI
{
    /// <summary>
    /// The assembly's own code-analysis annotation: the marked parameter, field or return value is
    /// never null. The page view models under NorveVia.Setup.UI use it on their constructor
    /// arguments without a using, so it stands in this root namespace. It changes nothing at run
    /// time; the guards in the constructors do the checking.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property |
                    AttributeTargets.Method | AttributeTargets.ReturnValue | AttributeTargets.Delegate)]
    internal sealed class NotNullAttribute : Attribute
    {
    }
}
