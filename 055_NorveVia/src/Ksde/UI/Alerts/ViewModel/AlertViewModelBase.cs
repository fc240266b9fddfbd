/*
 * Base for alert view models. It rejects a context whose struct is null or not a TAlertStruct,
 * then gives subclasses that struct, typed, through AlertStruct.
 */
namespace NorveVia.Ksde.UI.Alerts.ViewModel
{
    using NorveVia.Ksde.UI.Log;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public abstract class AlertViewModelBase<TAlertStruct> : BaseViewModel
        where TAlertStruct : EkaStruct
    {
        protected AlertViewModelBase(AlertContext alertContext) : base(TraceComponents.Alert)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(alertContext.Struct);
            // Construction fails when the view model is paired with the wrong kind of alert.
            Guard.ArgumentIsInstanceOfType<TAlertStruct>(alertContext.Struct, $"alertContext.Struct is {typeof(TAlertStruct).FullName}");

            AlertStruct = alertContext.GetStruct<TAlertStruct>();
        }

        protected TAlertStruct AlertStruct { get; }
    }
}
