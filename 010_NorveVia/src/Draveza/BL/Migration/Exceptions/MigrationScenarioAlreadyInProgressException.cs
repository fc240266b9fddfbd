/*
 * Declares an InvalidOperationException subtype that carries only a message, marked as used
 * implicitly.
 */
namespace NorveVia.Kis.BL.Migration.Exceptions
{
    using JetBrains.Annotations;

    using System;

    [UsedImplicitly]
    public sealed class MigrationScenarioAlreadyInProgressException : InvalidOperationException
    {
        public MigrationScenarioAlreadyInProgressException(string message) : base(message)
        {
        }
    }
}
