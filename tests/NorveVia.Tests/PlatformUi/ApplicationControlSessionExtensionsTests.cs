using System;
using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's application control edits: permissions are saved only when every one was assigned,
    /// the first failure stops the rest, an empty rule update saves nothing, and a failed resource
    /// read gives an empty list.
    /// </summary>
    public class ApplicationControlSessionExtensionsTests
    {
        public class Session : DispatchProxy
        {
            public readonly List<string> Calls = new List<string>();
            public ResultCode AssignResult;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Add(targetMethod.Name);
                if (targetMethod.Name == nameof(IApplicationControlSession.GetResources))
                    throw new InvalidOperationException();
                return targetMethod.Name == nameof(IApplicationControlSession.AssignPermission) ? AssignResult : ResultCode.sOk;
            }
        }

        private static (IApplicationControlSession, Session) NewSession(ResultCode assignResult = ResultCode.sOk)
        {
            var session = DispatchProxy.Create<IApplicationControlSession, Session>();
            var fake = (Session)(object)session;
            fake.AssignResult = assignResult;
            return (session, fake);
        }

        [Theory]
        [InlineData(ResultCode.sFalse, true, "AssignPermission,AssignPermission,SaveAsync")]
        [InlineData(ResultCode.eAccessDenied, false, "AssignPermission")]
        public void PermissionsAreSavedOnlyWhenEveryOneWasAssigned(ResultCode assignResult, bool expected, string calls)
        {
            var (session, fake) = NewSession(assignResult);

            var result = session.AssignPermissions("test", new AssignPermissionData(1, 2, 3), new AssignPermissionData(1, 4, 5));

            Assert.Equal(expected, result);
            Assert.Equal(calls, string.Join(",", fake.Calls));
        }

        [Fact]
        public void AnEmptyRuleUpdateSucceedsWithoutSaving()
        {
            var (session, fake) = NewSession();

            Assert.True(session.UpdateAndSavePacketRules());
            Assert.Empty(fake.Calls);
        }

        [Fact]
        public void AFailedResourceReadGivesAnEmptyList()
        {
            var (session, _) = NewSession();

            Assert.Empty(session.TryGetResources(WellKnownResource.KLNetwork));
        }
    }
}
