using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Activation.Steps;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using Xunit;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// The silent licence simulation (010) takes the states its base, BaseActivationControllerStep,
    /// reports: the start and progress of the request do not end it, and an optional form is skipped.
    /// </summary>
    public class SilentSimulationStepTests
    {
        // The engine's request: its start, optional-form and cancel handlers.
        private sealed class Request : IActivationStartHandler, IActivationOptionalFormHandler, ICancellable
        {
            public readonly List<string> Calls = new();
            public bool Start() { Calls.Add("start"); return true; }
            public bool Skip() { Calls.Add("skip"); return true; }
            public IList<byte> GetActivationForm() => new List<byte>();
            public bool SubmitFormData(IList<byte> postData) => true;
            public ResultCode Cancel() { Calls.Add("cancel"); return ResultCode.sOk; }
            public void Dispose() { }
            public T QueryInterface<T>() => (T)(object)this;
        }

        private sealed class Reference : BaseLicenseReference
        {
            private readonly Request _request;
            public Reference(Request request) => _request = request;

            public override ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback,
                out IActivationHandler handler, out ICancellable cancellable)
            {
                handler = _request;
                cancellable = _request;
                return ResultCode.sOk;
            }

            public override bool GetActivationString([MaybeNullWhen(false)] out string activationString) => throw new NotSupportedException();
            public override bool GetActivationStringSource(out ActivationStringSource activationStringsSource) => throw new NotSupportedException();
            public override bool SetActivationSignature(Option<string> activationSignature) => throw new NotSupportedException();
            public override bool SetActivationString(string activationString) => throw new NotSupportedException();
            public override ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback,
                out IActivationHandler handler, out ICancellable cancellable) => throw new NotSupportedException();
            public override ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail) => throw new NotSupportedException();
            public override ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback,
                out ICancellable cancellable) => throw new NotSupportedException();
            public override ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback,
                out IAsyncOperationController cancellable) => throw new NotSupportedException();
            public override ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback,
                out IAsyncOperationController cancellable) => throw new NotSupportedException();
        }

        private sealed class Branch : IScenarioStep, IScenarioStep<CheckInfo>
        {
            public bool Ran;
            public void Execute() => Ran = true;
            public void Execute(CheckInfo argument) => Ran = true;
            public void Initialize(IExecutionController controller) { }
            public bool Restore() => true;
            public void Cleanup() { }
            public void OnCancelled() { }
            public void OnTransitioned() { }
            public void Dispose() { }
            public DotKind GetDotInfo(out string title, out DotStyle style, out IDotPrintable target, out IEnumerable<DotBranchInfo> branches)
            {
                title = "branch"; style = null; target = null; branches = Array.Empty<DotBranchInfo>();
                return DotKind.ActivityState;
            }
        }

        [Fact]
        public void TheStartedRequestGoesOnAndItsOptionalFormIsSkipped()
        {
            var controller = new ExecutionController();
            controller.RegisterExecutionContext(new HybridLicensingExecutionContext());
            controller.RegisterExecutionContext((HybridLicensingServices)RuntimeHelpers.GetUninitializedObject(typeof(HybridLicensingServices)));
            var request = new Request();
            var done = new Branch();
            var fail = new Branch();
            var step = new SilentSimulationStep { Done = done, Fail = fail };

            controller.ExecuteStep(step, (ILicenseReference)new Reference(request));
            ((IActivationStateChangedCallback)step).OnActivationStateChanged(ActivationState.OptionalForm, request);

            Assert.Equal(new[] { "start", "skip" }, request.Calls);
            Assert.False(fail.Ran);
            Assert.False(done.Ran);
        }
    }
}
