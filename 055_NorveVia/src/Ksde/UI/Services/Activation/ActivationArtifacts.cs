/*
 * Holds one in-memory flag, false until set, read and written through two accessor methods.
 */
using JetBrains.Annotations;

namespace NorveVia.Ksde.UI.Services.Activation
{
    [UsedImplicitly]
    internal sealed class ActivationArtifacts : IActivationArtifacts
    {
        private bool _areUsed;
        
        public bool GetAreUsed() => _areUsed;
        
        public void SetAreUsed(bool areUsed) => _areUsed = areUsed;
    }
}
