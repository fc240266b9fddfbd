using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// The first startup stage: the infrastructure that every later stage needs.
    /// </summary>
    public interface ISetupCriticalInfrastructureStage : IInitializationStage
    {
    }
}
