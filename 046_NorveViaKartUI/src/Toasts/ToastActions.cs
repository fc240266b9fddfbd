/*
 * Toast action entry points for this product, built on ToastActionsBase. One static helper takes a
 * report record and returns a protocol URI string. One instance method receives a toast action
 * with its string arguments.
 */
#pragma warning disable CS1591
#nullable enable
namespace NorveVia.Kart.UI.Toasts
{
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
    using NorveVia.Platform.UI.Toasts;
    using NorveVia.UI.Platform.Services.Toasts;

    public sealed class ToastActions : ToastActionsBase
    {
        public static string OpenReportsConvertToProtocolUri(ReportRecord reportRecord)
        {
            return string.Empty;
        }

        public void ExecuteAction(ToastAction action, Dictionary<string, string> args)
        {
            switch (action)
            {
            }
        }
    }
}
