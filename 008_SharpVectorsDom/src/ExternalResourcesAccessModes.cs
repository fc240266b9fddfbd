/*
 * Declares three named modes for external resource access: allow, ignore, or throw an error.
 */
namespace SharpVectors.Dom
{
    public enum ExternalResourcesAccessModes
    {
        Allow,
        Ignore,
        ThrowError
    }
}
