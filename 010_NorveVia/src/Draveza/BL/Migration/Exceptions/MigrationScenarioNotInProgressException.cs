/*
 * Declares an InvalidOperationException subtype carrying only a message, marked as used
 * implicitly.
 */
using JetBrains.Annotations;

using System;

namespace NorveVia.Kis.BL.Migration.Exceptions
{
    [UsedImplicitly]
    public sealed class MigrationScenarioNotInProgressException : InvalidOperationException
    {
        public MigrationScenarioNotInProgressException(string message) : base(message)
        {
        }
    }
}
