using System;

namespace NorveVia
{
    /// <summary>
    /// The assembly's own code-analysis annotation: the marked parameter, field or return value is
    /// never null. The view models of this assembly under NorveVia.Kis.UI and NorveVia.Platform.UI
    /// use it on their constructor arguments with no using that supplies it, so it stands in their
    /// common root namespace (as 038's stands in NorveVia.Setup.UI). It changes nothing at run time;
    /// the guards in the constructors do the checking.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property |
                    AttributeTargets.Method | AttributeTargets.ReturnValue | AttributeTargets.Delegate)]
    internal sealed class NotNullAttribute : Attribute
    {
    }
}
