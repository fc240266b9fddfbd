/*
 * Adapts scenario steps from one parameter shape to another. SetParameterStep turns a one-argument
 * step into a parameterless one by calling a factory on each run. UnsetParameterStep turns a
 * parameterless step into a one-argument one by handing the argument to a handler first.
 * ConvertParameterStep maps the argument with a converter. All lifecycle calls go straight to the
 * wrapped step. In the dot graph each adapter appears as an activity node, titled by its type
 * signature and pointing at the wrapped step.
 */
using System;
using System.Collections.Generic;

using NorveVia.Kis.BL;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Common
{
    internal abstract class AdapterStep<TTargetStep> : EkaLikeObject, IExecutionContextBoundObject, IActivationStateStoreObject
        where TTargetStep : class, IExecutionContextBoundObject
    {
        protected AdapterStep(TTargetStep targetStep)
        {
            Guard.ArgumentIsNotNull(targetStep);
            TargetStep = targetStep;
        }

        public void Initialize(IExecutionController controller) => TargetStep.Initialize(controller);

        public bool Restore() => TargetStep.Restore();

        public void Cleanup() => TargetStep.Cleanup();

        public void Dispose() => TargetStep.Dispose();

        public void OnCancelled() => TargetStep.OnCancelled();

        public void OnTransitioned() => TargetStep.OnTransitioned();

        public DotKind GetDotInfo(out string title, out DotStyle style, out IDotPrintable target, out IEnumerable<DotBranchInfo> branches)
        {
            // The title is the subclass signature, such as "Int32 -> void", so the graph shows the
            // parameter conversion rather than the wrapped step's name.
            title = GetSignature();
            target = TargetStep;
            branches = Array.Empty<DotBranchInfo>();
            style = null;

            return DotKind.ActivityState;
        }

        public void StoreState(IActivationStateStorage storage)
        {
            (TargetStep as IActivationStateStoreObject)?.StoreState(storage);
        }

        public override string ToString()
        {
            return $"{TargetStep} (adapter)";
        }

        protected TTargetStep TargetStep { get; }

        protected abstract string GetSignature();
    }

    internal sealed class SetParameterStep<TArg> : AdapterStep<IScenarioStep<TArg>>, IScenarioStep
    {
        public SetParameterStep(IScenarioStep<TArg> targetStep, Func<TArg> argumentFactory) : base(targetStep)
        {
            Guard.ArgumentIsNotNull(argumentFactory);
            _argumentFactory = argumentFactory;
        }

        /// <summary>
        /// The factory runs on every Execute, not at construction, so each run gets a freshly
        /// produced argument.
        /// </summary>
        public void Execute() => TargetStep.Execute(_argumentFactory());

        public override bool Equals(object obj)
        {
            var other = obj as SetParameterStep<TArg>;
            // Delegates are equal when both method and target match, so two adapters are equal
            // only when they wrap an equal step with the same delegate method and target.
            return other != null && TargetStep.Equals(other.TargetStep) && _argumentFactory.Equals(other._argumentFactory);
        }

        /// <summary>
        /// The XOR combines exactly the two values Equals compares, so equal adapters always
        /// produce equal hashes.
        /// </summary>
        public override int GetHashCode() => TargetStep.GetHashCode() ^ _argumentFactory.GetHashCode();

        /// <summary>
        /// For example, TArg = Int32 gives "void -&gt; Int32".
        /// </summary>
        protected override string GetSignature() => "void -> " + typeof(TArg).Name;

        private readonly Func<TArg> _argumentFactory;
    }

    internal sealed class UnsetParameterStep<TArg> : AdapterStep<IScenarioStep>, IScenarioStep<TArg> 
    {
        public UnsetParameterStep(IScenarioStep targetStep, Action<TArg> argumentHandler) : base(targetStep)
        {
            Guard.ArgumentIsNotNull(argumentHandler);
            _argumentHandler = argumentHandler;
        }

        public void Execute(TArg argument)
        {
            // The handler consumes the argument before the target runs, so the target sees its
            // effects; if the handler throws, the target is not executed.
            _argumentHandler(argument);
            TargetStep.Execute();
        }

        public override bool Equals(object obj)
        {
            var other = obj as UnsetParameterStep<TArg>;
            return other != null && TargetStep.Equals(other.TargetStep) && _argumentHandler.Equals(other._argumentHandler);
        }

        public override int GetHashCode() => TargetStep.GetHashCode() ^ _argumentHandler.GetHashCode();

        protected override string GetSignature() => typeof(TArg).Name + " -> void";

        private readonly Action<TArg> _argumentHandler;
    }

    internal sealed class ConvertParameterStep<TFrom, TTo> : AdapterStep<IScenarioStep<TTo>>, IScenarioStep<TFrom> 
    {
        public ConvertParameterStep(IScenarioStep<TTo> targetStep, Func<TFrom, TTo> converter) : base(targetStep)
        {
            Guard.ArgumentIsNotNull(converter);
            _converter = converter;
        }

        /// <summary>
        /// If the converter throws, the wrapped step is not executed.
        /// </summary>
        public void Execute(TFrom argument) => TargetStep.Execute(_converter(argument));

        public override bool Equals(object obj)
        {
            var other = obj as ConvertParameterStep<TFrom, TTo>;
            return other != null && TargetStep.Equals(other.TargetStep) && _converter.Equals(other._converter);
        }

        public override int GetHashCode() => TargetStep.GetHashCode() ^ _converter.GetHashCode();

        /// <summary>
        /// For example, TFrom = String and TTo = Int32 give "String -&gt; Int32".
        /// </summary>
        protected override string GetSignature() => typeof(TFrom).Name + " -> " + typeof(TTo).Name;

        private readonly Func<TFrom, TTo> _converter;
    }
}
