/*
 * Picks the strategy object for one fixed task from its BackupTaskState. Deleted and Real each
 * call their own injected factory with the task. Every other state throws. The task and both
 * factories are null-checked once, at construction.
 */
using System;

using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Strategies
{
    public sealed class StrategyFactory
    {
        private readonly TaskBase _task;
        private readonly Func<TaskBase, DeletedStrategy> _deletedStrategyFactory;
        private readonly Func<TaskBase, RealStrategy> _realStrategyFactory;
        
        public StrategyFactory(TaskBase task, Func<TaskBase, DeletedStrategy> deletedStrategyFactory, Func<TaskBase, RealStrategy> realStrategyFactory)
        {
            _task = Guard.EnsureArgumentIsNotNull(task);
            _deletedStrategyFactory = Guard.EnsureArgumentIsNotNull(deletedStrategyFactory);
            _realStrategyFactory = Guard.EnsureArgumentIsNotNull(realStrategyFactory);
        }

        public ITaskStrategy Create(BackupTaskState state)
        {
            // Example: Create(BackupTaskState.Real) calls the real factory with the stored task; a
            // value outside the two handled states throws UnexpectedValueException.
            return state switch
            {
                BackupTaskState.Deleted => _deletedStrategyFactory(_task),
                BackupTaskState.Real => _realStrategyFactory(_task),
                _ => throw new UnexpectedValueException(state)
            };
        }
    }
}
