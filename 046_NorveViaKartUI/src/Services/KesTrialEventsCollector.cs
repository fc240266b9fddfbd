/*
 * Wraps the native KES trial events collector and sends it two named events. The window-shown
 * event goes with an empty value. The migration-start event carries its source serialized as JSON.
 */
#nullable enable

#region Using Directives

using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

#endregion

namespace NorveVia.Kart.UI.Services
{
    public sealed class KesTrialEventsCollector : BaseLogic
    {
        private readonly IKesTrialEventsCollector _kesTrialEventsCollector;
        /// <summary>
        /// Event names passed as the first argument to AddEvent; each public method uses one of
        /// them.
        /// </summary>
        private const string KesStartWindow = "Kes.StartWindow";
        private const string KesUserStartMigration = "Kes.UserStartMigration";

        public KesTrialEventsCollector(IKesTrialEventsCollector kesTrialEventsCollector)
        {
            _kesTrialEventsCollector = Guard.EnsureArgumentIsNotNull(kesTrialEventsCollector);
        }

        public void SendUserStartsMigrationEvent(StartMigrationSource source)
        {
            Tracer.TraceMethodCall(new { source });

            var payload = new StartMigrationPayload
            {
                Source = source,
            };

            // Property names become camelCase and enums are written by member name, so source
            // Baloon is serialized as {"source":"Baloon"}. The options object is built anew on
            // each call.
            var options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                Converters = { new JsonStringEnumConverter() },
            };

            var value = JsonSerializer.Serialize(payload, options);
            _kesTrialEventsCollector.AddEvent(KesUserStartMigration, value);
        }

        public void SendMigrationWindowShownEvent()
        {
            Tracer.TraceMethodCall();
            // This event has no payload, so an empty string is sent as its value.
            _kesTrialEventsCollector.AddEvent(KesStartWindow, string.Empty);
        }

        [SuppressMessage(
            "Performance",
            "CA1812:Avoid uninstantiated internal classes",
            Justification = "This class is used for json serialization, therefore no instance is defined")]
        private sealed class StartMigrationPayload
        {
            /// <summary>
            /// Init-only, so the payload is set only through the object initializer in
            /// SendUserStartsMigrationEvent.
            /// </summary>
            public StartMigrationSource Source { get; init; }
        }
    }
}
