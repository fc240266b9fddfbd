using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Common
{
    /// <summary>
    /// What every context-bound step shares: the tracer of the scenario engine.
    /// </summary>
    internal static class ContextBoundStep
    {
        public static ComponentTracer Trace { get; } = ComponentTracer.Get("Activation");
    }

    /// <summary>
    /// Base of a scenario step: takes its execution context (T) and its services (TServices) from
    /// the controller that runs it, and reports states through that context.
    /// </summary>
    internal abstract class ContextBoundStep<T, TServices> : EkaLikeObject, IExecutionContextBoundObject
        where T : class, IExecutionContext
        where TServices : class
    {
        protected static ComponentTracer Trace => ContextBoundStep.Trace;

        protected IExecutionController Controller { get; private set; }

        protected T ExecutionContext { get; private set; }

        protected TServices Services { get; private set; }

        /// <summary>
        /// Binds the step to the controller; the controller must hold a T and a TServices.
        /// </summary>
        public virtual void Initialize(IExecutionController controller)
        {
            Guard.ArgumentIsNotNull(controller, nameof(controller));
            if (!controller.TryGetExecutionContext(out T context))
                throw new InvalidOperationException($"No {typeof(T).Name} is registered in the scenario");
            if (!controller.TryGetExecutionContext(out TServices services))
                throw new InvalidOperationException($"No {typeof(TServices).Name} is registered in the scenario");

            Controller = controller;
            ExecutionContext = context;
            Services = services;
        }

        /// <summary>
        /// Shows the step again to the (possibly new) callback by reporting its last state.
        /// </summary>
        public virtual bool Restore()
        {
            ReportLastState();
            return true;
        }

        public virtual void Cleanup()
        {
        }

        public virtual void OnCancelled()
        {
        }

        public virtual void OnTransitioned()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// The step is drawn under its type name, in the style it was built under; each property that holds another step is a
        /// branch, named by its Description and secondary when marked so.
        /// </summary>
        public virtual DotKind GetDotInfo(out string title, out DotStyle style, out IDotPrintable target, out IEnumerable<DotBranchInfo> branches)
        {
            title = GetType().Name;
            style = _dotStyle;
            target = null;
            branches = GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => typeof(IDotPrintable).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0)
                .Select(p => new { Property = p, Target = p.GetValue(this) as IDotPrintable })
                .Where(b => b.Target != null)
                .Select(b => new DotBranchInfo(
                    b.Property.GetCustomAttribute<DescriptionAttribute>()?.Description ?? b.Property.Name,
                    b.Target,
                    b.Property.IsDefined(typeof(DotSecondaryBranchAttribute))))
                .ToList();

            return DotKind.ActivityState;
        }

        protected virtual void ReportState(HybridLicensingState state, IHybridActivationHandler handler)
        {
            _lastState = state;
            _lastHandler = handler;
            _hasReportedState = true;
            ExecutionContext.ReportState(state, handler);
        }

        /// <summary>
        /// Reports again the last state this step reported; does nothing if it reported none.
        /// </summary>
        protected void ReportLastState()
        {
            if (_hasReportedState)
            {
                ReportState(_lastState, _lastHandler);
            }
        }

        public override string ToString() => GetType().Name;

        /// <summary>
        /// The style of the WithNewStyle block the step was built in (null: the default style).
        /// </summary>
        private readonly DotStyle _dotStyle = DotStyleProvider.Current;

        private HybridLicensingState _lastState;
        private IHybridActivationHandler _lastHandler;
        private bool _hasReportedState;
    }
}
