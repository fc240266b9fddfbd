namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Binds screen properties by name to properties of one registered model type
    /// (MultiBindableViewModel.RegisterModel / ForModel); each Bind returns the binder for the next.
    /// </summary>
    public interface IPropertyBinder<TModel>
    {
        IPropertyBinder<TModel> Bind<TValue>(string propertyName, Expression<Func<TModel, TValue>> propertyExpression);
    }
}
