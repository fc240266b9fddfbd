using System;
using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Accounts;
using NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.States.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;
using Features = NorveVia.Tests.Kis.CompromisedAccountsStatesCalculatorTests.Features;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// The total scan's compromised-accounts step: the calculated accounts state picks the next
    /// task state, once.
    /// </summary>
    public class CompromisedAccountsNotStartedTaskStateTests
    {
        public class Behavior : DispatchProxy
        {
            public readonly List<Type> States = new List<Type>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                States.Add((Type)args[0]);
                return null;
            }
        }

        private static IProductFeature Feature(params string[] flags)
        {
            var feature = DispatchProxy.Create<IProductFeature, FakeProxy>();
            foreach (var flag in flags)
                ((FakeProxy)(object)feature).Values[flag] = true;
            return feature;
        }

        private static List<Type> Handle(IProductFeature core, IProductFeature manualCheck, int emails, int times = 1)
        {
            var features = DispatchProxy.Create<IProductFeaturesProvider, Features>();
            var byId = ((Features)(object)features).ById;
            byId[FeatureId.CompromisedAccounts] = core;
            byId[FeatureId.CompromisedAccountsManualCheck] = manualCheck;
            byId[FeatureId.CompromisedAccountsFull] = Feature();
            var storage = DispatchProxy.Create<ICompromisedEmailStorageService, FakeProxy>();
            ((FakeProxy)(object)storage).Values["GetRegularVisibleEmails"] = new List<DetectedCompromisedAccountData>(new DetectedCompromisedAccountData[emails]);
            var calculator = new CompromisedAccountsStatesCalculator(ProductType.NaviPro, DispatchProxy.Create<ISettingsManager, FakeProxy>(), features, storage);
            var behavior = DispatchProxy.Create<IScanTaskBehavior, Behavior>();

            var state = new CompromisedAccountsNotStartedTaskState(behavior, calculator);
            for (var i = 0; i < times; i++)
                state.Handle();

            return ((Behavior)(object)behavior).States;
        }

        [Fact]
        public void ManualCheckMode_StartsTheScan()
        {
            Assert.Equal(new[] { typeof(CompromisedDataScanningTaskState) }, Handle(Feature("IsAvailable"), Feature("IsAvailable"), 0));
        }

        [Fact]
        public void MissingAccount_LeadsToTheUnregisteredState()
        {
            var core = Feature("IsAvailable", "IsBlocked", "IsBlockedByMissingBrinenoAccount");

            Assert.Equal(new[] { typeof(CompromisedDataUnregisteredTaskState) }, Handle(core, Feature(), 0));
        }

        [Fact]
        public void NoCheckedEmails_LeadsToNothingToCheck_AndASecondHandleIsIgnored()
        {
            Assert.Equal(new[] { typeof(CompromisedDataNothingToCheckTaskState) }, Handle(Feature("IsAvailable"), Feature(), 0, times: 2));
        }
    }
}
