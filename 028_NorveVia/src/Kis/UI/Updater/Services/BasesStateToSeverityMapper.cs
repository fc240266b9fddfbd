/*
 * Maps each update-bases state to an alert severity through a fixed lookup table built once in the
 * constructor.
 */
using System.Collections.Generic;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.Updater.Services
{
    /// <summary>
    /// Сервис для конвертирования состояний обновлений в соответствующие степени серьёзности оповещений
    /// </summary>
    public sealed class BasesStateToSeverityMapper
    {
        private readonly Dictionary<BasesState, Severity> _basesStateSeverityDictionary;

        public BasesStateToSeverityMapper()
        {
            // Several states share a severity: Old reports Info like Actual, while Corrupted,
            // Unavailable and Deprecated all report Critical.
            _basesStateSeverityDictionary = new Dictionary<BasesState, Severity>
            {
                { BasesState.Actual, Severity.Info },
                { BasesState.Old, Severity.Info },
                { BasesState.Corrupted, Severity.Critical },

                { BasesState.Uninitialized, Severity.Warning },
                { BasesState.Rollback, Severity.Warning },
                { BasesState.TechnicalError, Severity.Warning },

                { BasesState.Unavailable, Severity.Critical },
                { BasesState.Deprecated, Severity.Critical }
            };
        }

        public Severity ConvertBasesStateToSeverity(BasesState basesState)
        {
            // The dictionary indexer throws KeyNotFoundException for any state missing from the
            // table, so a new BasesState value needs an entry here.
            return _basesStateSeverityDictionary[basesState];
        }
    }
}
