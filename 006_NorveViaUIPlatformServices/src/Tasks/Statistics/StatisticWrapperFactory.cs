/*
 * Creates statistic wrappers through the Unity container, injecting the owning task and the
 * profile name as named constructor overrides.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Tasks.Common;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    public sealed class StatisticWrapperFactory
    {
        /// <summary>
        /// Unity matches ParameterOverride by parameter name, so these strings must equal the
        /// wrapper constructors' parameter names taskManager and profileName.
        /// </summary>
        public static readonly string TaskManagerParameterName = "taskManager";

        public static readonly string ProfileNameParameterName = "profileName";

        private readonly IUnityContainer _unityContainer;

        public StatisticWrapperFactory(IUnityContainer unityContainer)
        {
            Guard.ArgumentIsNotNull(unityContainer);

            _unityContainer = unityContainer;
        }

        public IStatisticUpdater CreateStatisticWrapper<TWrapper>(TaskManagerTaskBase taskManager, string profileName)
            where TWrapper : IStatisticUpdater
        {
            // The container builds the concrete TWrapper, filling any other constructor
            // dependencies itself; only the two named parameters are overridden.
            var statisticUpdater = _unityContainer.Resolve<TWrapper>(
                new ParameterOverride(TaskManagerParameterName, taskManager),
                new ParameterOverride(ProfileNameParameterName, profileName)
            );

            return statisticUpdater;
        }
    }
}
