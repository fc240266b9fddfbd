using System.Collections.Generic;
using NorveVia.Kis.BL.Common;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// The step a branch holds until the scenario provider sets a real one: executing it does nothing.
    /// </summary>
    internal class NoneScenarioStep : IScenarioStep
    {
        public void Execute()
        {
        }

        public void Initialize(IExecutionController controller)
        {
        }

        public bool Restore() => false;

        public void Cleanup()
        {
        }

        public void OnCancelled()
        {
        }

        public void OnTransitioned()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Drawn as a node with no branches.
        /// </summary>
        public DotKind GetDotInfo(out string title, out DotStyle style, out IDotPrintable target, out IEnumerable<DotBranchInfo> branches)
        {
            title = GetType().Name;
            style = null;
            target = null;
            branches = [];
            return DotKind.ActivityState;
        }
    }

    /// <summary>
    /// The no-op step of a branch that takes an argument: the argument is dropped.
    /// </summary>
    internal sealed class NoneScenarioStep<TArg> : NoneScenarioStep, IScenarioStep<TArg>
    {
        public void Execute(TArg argument)
        {
        }
    }
}
