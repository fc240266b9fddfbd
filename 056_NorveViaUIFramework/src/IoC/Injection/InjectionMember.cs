namespace NorveVia.UI.Framework.IoC.Injection
{
    /// <summary>
    /// Tells the container how to build the instances of a registration.
    /// </summary>
    public abstract class InjectionMember
    {
    }
}
