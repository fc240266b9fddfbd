using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's process tree: terminating a process that the controller refuses for want of rights
    /// tells the user so, and no other answer does.
    /// </summary>
    public class ProcessTreeViewModelTests
    {
        public class Controller : DispatchProxy
        {
            public ResultCode Result;

            protected override object Invoke(MethodInfo targetMethod, object[] args) => Result;
        }

        [Theory]
        [InlineData(ResultCode.eAccessDenied, true)]
        [InlineData(ResultCode.sOk, false)]
        [InlineData(ResultCode.eNotSupported, false)]
        public void OnlyAnAccessDeniedTerminationTellsOfInsufficientRights(ResultCode result, bool told)
        {
            var controller = DispatchProxy.Create<IProcessController, Controller>();
            ((Controller)(object)controller).Result = result;
            var viewModel = RuntimeHelpers.GetUninitializedObject(typeof(ProcessTreeViewModel));
            var notification = new InteractionRequest();
            Set(viewModel, "_processController", controller);
            Set(viewModel, "Tracer", ComponentTracer.Get("ApplicationControl"));
            Set(viewModel, "<InsufficientRightsNotification>k__BackingField", notification);

            typeof(ProcessTreeViewModel).GetMethod("Terminate", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(viewModel, new[] { RuntimeHelpers.GetUninitializedObject(typeof(ProcessActivityInfo)) });

            Assert.Equal(told, notification.IsRaised);
        }

        private static void Set(object target, string field, object value) =>
            typeof(ProcessTreeViewModel).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
