using System;
using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.IoC;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// The Kis start turns the native memory traces off once the DE agreement is accepted: at once
    /// when it already is, else on its first acceptance, and only once.
    /// </summary>
    public class DisableMemoryTracesStepTests
    {
        private sealed class Environment : IEnvironment
        {
            public string ExpandEnvironmentString(string stringForExpand) => stringForExpand;
        }

        private sealed class Proxy : IAgreementsManagerProxy
        {
            public bool DeAccepted;
            public event Action<AcceptanceFactProxy> OnAcceptanceFactChanged = _ => { };
            public void Raise(string agreement, bool accepted) => OnAcceptanceFactChanged(new AcceptanceFactProxy { AgreementId = agreement, Accepted = accepted });
            public bool HasChangedTfuAgreements => false;
            public void RegisterAcceptanceFact(AcceptanceFactProxy fact) { }
            public bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact) => true;
            public bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts) => true;
            public AcceptanceFactProxy GetAcceptanceFact(string agreement) => new() { AgreementId = agreement, Accepted = agreement == "de" && DeAccepted };
            public AcceptanceFactProxy GetMainAcceptanceFact(string agreement) => GetAcceptanceFact(agreement);
            public AgreementProxy[] GetAllAgreements() => [];
            public List<string> GetTfuAgreementsForRead() => [];
            public List<string> GetChangedAfterTfuAgreements() => [];
            public string GetAgreementPath(string type) => string.Empty;
            public string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type) => string.Empty;
            public string GetAcceptedAgreementPath(string type) => null;
            public bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2) => true;
            public bool IsGdprRegion() => false;
            public Dictionary<AgreementType, string> GetAgreementsIdsMap() => new()
            {
                [AgreementType.DE] = "de",
                [AgreementType.Ksn] = "ksn",
            };
        }

        public class TraceControl : DispatchProxy
        {
            public int DisableCalls;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == nameof(IMemoryTraceControl.DisableMemoryTrace))
                    DisableCalls++;
                return targetMethod.ReturnType == typeof(bool) ? true : null;
            }
        }

        private static TraceControl Run(Proxy proxy)
        {
            var traceControl = DispatchProxy.Create<IMemoryTraceControl, TraceControl>();
            var container = new UnityContainer();
            container.RegisterInstance(new AgreementsManager(proxy, new ProductEnvironment(new Environment(), ProductType.DaldarioInternetSecurity)));
            container.RegisterInstance<IMemoryTraceControl>(traceControl);
            new DisableMemoryTracesStep().Run(container);
            return (TraceControl)(object)traceControl;
        }

        [Fact]
        public void TracesAreTurnedOffAtOnceWhenTheAgreementIsAccepted()
        {
            Assert.Equal(1, Run(new Proxy { DeAccepted = true }).DisableCalls);
        }

        [Fact]
        public void TracesAreTurnedOffOnceOnTheFirstAcceptanceOfTheAgreement()
        {
            var proxy = new Proxy();
            var traceControl = Run(proxy);
            Assert.Equal(0, traceControl.DisableCalls);

            proxy.Raise("ksn", true);
            proxy.Raise("de", false);
            Assert.Equal(0, traceControl.DisableCalls);

            proxy.Raise("de", true);
            proxy.Raise("de", true);
            Assert.Equal(1, traceControl.DisableCalls);
        }
    }
}
