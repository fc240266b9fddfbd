/*
 * Creates settings aggregate builders that share one set of injected collaborators, giving each
 * builder its own tracer tagged with a sequence number. The constructor rejects null dependencies
 * and stores them. Each MakeAggregateBuilder call takes the next number from a static counter,
 * passes all four dependencies and the tracer to a new SettingsAggregateBuilder, and logs the
 * creation under that number.
 */
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{
    public class AggregatedSettingsApplier : ISettingsApplier
    {
        public AggregatedSettingsApplier(IAggregatedSettingsApplier settingsApplier, IPragueStructureConverter pragueStructureConverter, IPragueSerializer pragueSerializer, ISettingsApplyHandler applyHandler)
        {
            Guard.ArgumentIsNotNull(settingsApplier);
            Guard.ArgumentIsNotNull(pragueStructureConverter);
            Guard.ArgumentIsNotNull(pragueSerializer);
            Guard.ArgumentIsNotNull(applyHandler);
            _settingsApplier = settingsApplier;
            _pragueStructureConverter = pragueStructureConverter;
            _pragueSerializer = pragueSerializer;
            _applyHandler = applyHandler;
        }

        public ISettingsAggregateBuilder MakeAggregateBuilder()
        {
            // Interlocked keeps ids unique across threads and across every instance, because the
            // counter is static; the first call anywhere yields 1, the next 2.
            var id = Interlocked.Increment(ref _idCounter);
            var tracer = ComponentTracer.Get("Settings", nameof(AggregatedSettingsApplier), id);
            var builder = new SettingsAggregateBuilder(_settingsApplier, _pragueStructureConverter, _pragueSerializer, _applyHandler, tracer);

            tracer.TraceInformation($"Aggregate settings builder '{id}' created");

            return builder;
        }

        private readonly IAggregatedSettingsApplier _settingsApplier;
        private readonly IPragueStructureConverter _pragueStructureConverter;
        private readonly IPragueSerializer _pragueSerializer;
        private readonly ISettingsApplyHandler _applyHandler;
        /// <summary>
        /// Shared by all instances and starts at zero, so ids count builders process-wide.
        /// </summary>
        private static long _idCounter;
    }
}
