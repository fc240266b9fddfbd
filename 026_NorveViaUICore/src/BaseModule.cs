/*
 * Lets subclasses supply registrations: Register simply calls their RegisterTypes override.
 */
namespace NorveVia.UI.Core
{
    public abstract class BaseModule : IModule
    {
        protected abstract void RegisterTypes();

        public void Register()
        {
            RegisterTypes();
        }
    }
}
