using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// One step of an extendable stage (see <see cref="BaseExtendableInitializationStage.RegisterStep{T}"/>).
    /// </summary>
    public abstract class BaseInitializationStep
    {
        public void Run(IUnityContainer container)
        {
            Execute(container);
        }

        protected abstract void Execute(IUnityContainer container);
    }
}
