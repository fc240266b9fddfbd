/*
 * Builds the local system integrity monitor tasks once, in the constructor, and exposes them as a
 * sequence. When the product feature is not installed the list stays empty, so GetTasks yields
 * nothing.
 */
using System.Collections.Generic;

using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.Scan.Common
{
    public sealed class SimLocalTasksCollection
    {
        /// <summary>
        /// Filled only in the constructor; it holds either none or the two monitor tasks.
        /// </summary>
        private readonly List<SystemIntegrityMonitorTaskBase> _simTasks = new List<SystemIntegrityMonitorTaskBase>();

        public SimLocalTasksCollection(ITaskManager taskManager, ProfileStateCache profileStateCache, IProductFeatureProvider productFeatureProvider, ProductEvents productEvents)
        {
            Guard.ArgumentIsNotNull<ITaskManager>(taskManager, (string) null, nameof (taskManager));
            Guard.ArgumentIsNotNull<ProfileStateCache>(profileStateCache, (string) null, nameof (profileStateCache));
            Guard.ArgumentIsNotNull<IProductFeatureProvider>(productFeatureProvider, (string) null, nameof (productFeatureProvider));
            // The feature check returns early, which leaves the list empty. productEvents is not
            // guarded here and is checked only by the task constructors.
            if (!productFeatureProvider.IsProductFeatureInstalled(KesProductFeatures.SystemIntegrityMonitorFeature))
                return;
            // The system integrity check comes first and the baseline update second, which is the
            // order GetTasks returns them in.
            this._simTasks.Add((SystemIntegrityMonitorTaskBase) new SystemIntegrityCheckTask(ProfileNameConverter.NativeNameToString(ProfileName.SystemIntegrityMonitorOnDemandTask), taskManager, profileStateCache, productEvents));
            this._simTasks.Add((SystemIntegrityMonitorTaskBase) new BaselineUpdateTask(ProfileNameConverter.NativeNameToString(ProfileName.SystemIntegrityCreateSnapshotTask), taskManager, profileStateCache, productEvents));
        }

        /// <summary>
        /// The cast does not copy, so callers enumerate the same list instance.
        /// </summary>
        public IEnumerable<SystemIntegrityMonitorTaskBase> GetTasks() => (IEnumerable<SystemIntegrityMonitorTaskBase>) this._simTasks;
    }
}
