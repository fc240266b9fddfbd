/*
 * Base of every registration descriptor: a RegistrationKey used for conflict checks, ApplyTo to
 * write into the container, and ApplyOrder (0 by default) for sorting.
 */
namespace NorveVia.UI.Framework.IoC.Modularity.Descriptors
{
    /// <summary>
    /// Generic descriptor.
    /// </summary>
    public abstract class BaseRegistrationDescriptor
    {
        public abstract void ApplyTo(IUnityContainer container);

        protected BaseRegistrationDescriptor(RegistrationKey key)
        {
            Key = key;
        }

        public RegistrationKey Key { get; }

        public virtual int ApplyOrder => 0;
    }
}
