using System;
using System.Collections.Generic;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// 010's parameter adapters that join scenario steps of different signatures in a step graph.
    /// </summary>
    public class ScenarioStepExtensionsTests
    {
        private sealed class Step<TArg> : IScenarioStep, IScenarioStep<TArg>
        {
            public readonly List<string> Calls = new();
            public bool RestoreResult;

            public void Execute() => Calls.Add("run");
            public void Execute(TArg argument) => Calls.Add("run " + argument);
            public void Initialize(IExecutionController controller) => Calls.Add("init");
            public bool Restore() { Calls.Add("restore"); return RestoreResult; }
            public void Cleanup() => Calls.Add("cleanup");
            public void OnCancelled() => Calls.Add("cancelled");
            public void OnTransitioned() => Calls.Add("transitioned");
            public void Dispose() => Calls.Add("dispose");

            public DotKind GetDotInfo(out string title, out DotStyle style, out IDotPrintable target, out IEnumerable<DotBranchInfo> branches)
            {
                title = "step"; style = null; target = null; branches = Array.Empty<DotBranchInfo>();
                return DotKind.ActivityState;
            }
        }

        [Fact]
        public void SetParameter_AsksTheFactoryAnewOnEveryExecute()
        {
            var target = new Step<int>();
            var next = 0;
            var step = ((IScenarioStep<int>)target).SetParameter(() => ++next);

            step.Execute();
            step.Execute();

            Assert.Equal(new[] { "run 1", "run 2" }, target.Calls);
        }

        [Fact]
        public void UnsetParameter_HandsTheArgumentOnBeforeTheStepRuns_AndAThrowingHandlerStopsIt()
        {
            var target = new Step<int>();
            var step = ((IScenarioStep)target).UnsetParameter<string>(arg =>
            {
                target.Calls.Add("handled " + arg);
                if (arg == "bad") throw new InvalidOperationException();
            });

            step.Execute("ok");
            Assert.Throws<InvalidOperationException>(() => step.Execute("bad"));

            Assert.Equal(new[] { "handled ok", "run", "handled bad" }, target.Calls);
        }

        [Fact]
        public void ConvertParameter_RunsTheStepWithTheConvertedArgument()
        {
            var target = new Step<int>();
            var step = ((IScenarioStep<int>)target).ConvertParameter<string, int>(int.Parse);

            step.Execute("42");

            Assert.Equal(new[] { "run 42" }, target.Calls);
        }

        [Fact]
        public void Adapter_HandsTheLifecycleToTheWrappedStep()
        {
            var target = new Step<int> { RestoreResult = true };
            var step = ((IScenarioStep<int>)target).SetParameter(() => 1);

            step.Initialize(null);
            var restored = step.Restore();
            step.OnTransitioned();
            step.OnCancelled();
            step.Cleanup();
            step.Dispose();

            Assert.True(restored);
            Assert.Equal(new[] { "init", "restore", "transitioned", "cancelled", "cleanup", "dispose" }, target.Calls);
        }

        [Fact]
        public void Adapter_IsDrawnAsItsSignature_PointingAtTheWrappedStep()
        {
            var target = new Step<int>();
            IDotPrintable set = ((IScenarioStep<int>)target).SetParameter(() => 1);
            IDotPrintable unset = ((IScenarioStep)target).UnsetParameter<string>(_ => { });
            IDotPrintable convert = ((IScenarioStep<int>)target).ConvertParameter<string, int>(int.Parse);

            Assert.Equal(DotKind.ActivityState, set.GetDotInfo(out var setTitle, out _, out var setTarget, out var setBranches));
            unset.GetDotInfo(out var unsetTitle, out _, out _, out _);
            convert.GetDotInfo(out var convertTitle, out _, out _, out _);

            Assert.Equal("void -> Int32", setTitle);
            Assert.Same(target, setTarget);
            Assert.Empty(setBranches);
            Assert.Equal("String -> void", unsetTitle);
            Assert.Equal("String -> Int32", convertTitle);
        }

        [Fact]
        public void Adapters_AreEqualOnlyOverTheSameStepAndDelegate()
        {
            var target = new Step<int>();
            Func<int> factory = () => 1;

            var first = ((IScenarioStep<int>)target).SetParameter(factory);
            var same = ((IScenarioStep<int>)target).SetParameter(factory);
            var otherDelegate = ((IScenarioStep<int>)target).SetParameter(() => 1);
            var otherStep = ((IScenarioStep<int>)new Step<int>()).SetParameter(factory);

            Assert.Equal(first, same);
            Assert.Equal(first.GetHashCode(), same.GetHashCode());
            Assert.NotEqual(first, otherDelegate);
            Assert.NotEqual(first, otherStep);
        }
    }
}
