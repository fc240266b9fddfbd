using System;
using System.Collections.Generic;

namespace NorveVia.Kis.BL.Contracts
{
    /// <summary>
    /// An object bound to a scenario's execution: the controller hands itself in, and the object
    /// restores, cleans up and is told of cancellation and of each transition.
    /// </summary>
    public interface IExecutionContextBoundObject : IDotPrintable, IDisposable
    {
        void Initialize(IExecutionController controller);

        bool Restore();

        void Cleanup();

        void OnCancelled();

        void OnTransitioned();
    }

    /// <summary>
    /// A scenario step that takes no argument.
    /// </summary>
    public interface IScenarioStep : IExecutionContextBoundObject
    {
        void Execute();
    }

    /// <summary>
    /// A scenario step that takes one argument.
    /// </summary>
    public interface IScenarioStep<in TArg> : IExecutionContextBoundObject
    {
        void Execute(TArg argument);
    }

    /// <summary>
    /// Runs the steps of one scenario and holds its execution contexts.
    /// </summary>
    public interface IExecutionController
    {
        object SyncRoot { get; }

        void ExecuteStep(IScenarioStep step);

        void ExecuteStep<TArg>(IScenarioStep<TArg> step, TArg argument);

        bool Complete();

        bool Cancel();

        void RegisterExecutionContext<TContext>(TContext context) where TContext : class;

        bool TryGetExecutionContext<TContext>(out TContext context) where TContext : class;

        void RemoveExecutionContext<TContext>() where TContext : class;
    }

    /// <summary>
    /// The kind of node a scenario object is drawn as in the scenario graph.
    /// </summary>
    public enum DotKind
    {
        ActivityState,
    }

    /// <summary>
    /// The style a node of the scenario graph is drawn with; null means the default style.
    /// </summary>
    public sealed class DotStyle
    {
        public DotStyle(string color)
        {
            Color = color;
        }

        public string Color { get; }
    }

    /// <summary>
    /// One outgoing branch of a node of the scenario graph.
    /// </summary>
    public sealed class DotBranchInfo
    {
        public DotBranchInfo(string name, IDotPrintable target, bool isSecondary)
        {
            Name = name;
            Target = target;
            IsSecondary = isSecondary;
        }

        public string Name { get; }

        public IDotPrintable Target { get; }

        public bool IsSecondary { get; }
    }

    /// <summary>
    /// A scenario object that can describe itself as a node of the scenario graph.
    /// </summary>
    public interface IDotPrintable
    {
        DotKind GetDotInfo(out string title, out DotStyle style, out IDotPrintable target, out IEnumerable<DotBranchInfo> branches);
    }

    /// <summary>
    /// Marks a branch property of a step as a secondary branch of the scenario graph.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DotSecondaryBranchAttribute : Attribute
    {
    }
}
