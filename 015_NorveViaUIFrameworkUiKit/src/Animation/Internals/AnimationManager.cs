namespace NorveVia.UI.Framework.UiKit.Animation.Internals
{
    /// <summary>
    /// The user's choice decides; without one, the UI animates where rendering is hardware accelerated and the
    /// system's client area animation is on.
    /// </summary>
    public sealed class AnimationManager : IAnimationManager
    {
        private readonly IAnimationManagerDataStorage _dataStorage;
        private readonly IRenderCapability _renderCapability;

        public AnimationManager(IAnimationManagerDataStorage dataStorage, IRenderCapability renderCapability)
        {
            _dataStorage = dataStorage ?? throw new ArgumentNullException(nameof(dataStorage));
            _renderCapability = renderCapability ?? throw new ArgumentNullException(nameof(renderCapability));
        }

        public AnimationState State =>
            _dataStorage.UserAnimationState switch
            {
                AnimationState.Disabled => AnimationState.Disabled,
                AnimationState.Enabled or AnimationState.Normal => AnimationState.Normal,
                _ => _renderCapability.IsHardwareAccelerated && System.Windows.SystemParameters.ClientAreaAnimation
                    ? AnimationState.Normal
                    : AnimationState.Disabled
            };
    }
}
