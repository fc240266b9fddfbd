/*
 * Shows and hides the anti-theft blocking window by restarting the product GUI through a lazily
 * resolved product controller. ShowWindow restarts it with the "-lockuisession" argument and
 * HideWindow restarts it with an empty argument list. Both return sFalse when the restart reports
 * failure and sOk otherwise. QueryInterface hands back this object cast to the requested type.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.AntiTheft.View;
using NorveVia.Kis.UI.AntiTheft.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.InteropServices.MarshalAsHelpers;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
    public sealed class BlockingWindowController : BaseLogic, IAntiTheftBlockingWindowController, IUnknownInterface
    {
        private readonly Lazy<IProductController> _productController;

        public BlockingWindowController(Func<IProductController> productController)
        {
            // The factory is not called until the first ShowWindow or HideWindow, so building the
            // controller does not resolve IProductController.
            _productController = new Lazy<IProductController>(productController);
        }

        public ResultCode HideWindow()
        {
            if (!_productController.Value.RestartGui([]))
                return ResultCode.sFalse;

            return ResultCode.sOk;
        }

        public T QueryInterface<T>()
        {
            // The direct cast throws InvalidCastException when T is a type this class does not
            // implement.
            return (T)(object)this;
        }

        public ResultCode ShowWindow()
        {
            List<string> arguments = ["-lockuisession"];
            if (!_productController.Value.RestartGui(arguments))
                return ResultCode.sFalse;

            return ResultCode.sOk;
        }
    }
}
