/*
 * Supplies the adaptive anomalies heuristic groups by querying IHeuristicInfoProvider with the
 * localization string read from ProductEnvironment at construction. Any result code other than sOk
 * is logged as a warning and turned into an empty array, so a failed query does not reach callers
 * as an error. A HeuristicInfoChanged event is also exposed, and it is raised through a private
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Sw;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services
{
    [ServiceRegistration(typeof (IHeuristicGroupsProvider), LifetimeManagerFactoryType.Singleton)]
    [ComVisible(false)]
    internal class HeuristicGroupsProvider: IHeuristicGroupsProvider
    {
        public HeuristicGroupsProvider(IHeuristicInfoProvider heuristicInfoProvider,
                                       ProductEnvironment productEnvironment)
        {
            Guard.ArgumentIsNotNull(heuristicInfoProvider, nameof(heuristicInfoProvider));
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));

            // The localization is captured once here and reused for every GetHeuristicGroups call.
            _localization = productEnvironment.LocalizationBase;
            _heuristicInfoProvider = heuristicInfoProvider;
            _tracer = ComponentTracer.Get("AdaptiveAnomaliesControl");
        }

        public event Action HeuristicInfoChanged;

        public IList<HeuristicGroupInfo> GetHeuristicGroups()
        {
            ResultCode resultCode = _heuristicInfoProvider.GetHeuristicInfo(_localization,
                                                                            out IList<HeuristicGroupInfo> groupsInfo);
            if (resultCode != ResultCode.sOk)
            {
                _tracer.TraceWarning($"Get heuristic info failed with '{resultCode}'");
                // Array.Empty returns a shared fixed-size array, so calling Add or Remove on this
                // result throws NotSupportedException.
                return Array.Empty<HeuristicGroupInfo>();
            }
            return groupsInfo;
        }

        private void OnHeuristicInfoChanged()
        {
            // The null-conditional call makes raising the event a no-op when there are no
            // subscribers.
            HeuristicInfoChanged?.Invoke();
        }

        private string _localization;
        private readonly IHeuristicInfoProvider _heuristicInfoProvider;
        private readonly ComponentTracer _tracer;
    }
}
