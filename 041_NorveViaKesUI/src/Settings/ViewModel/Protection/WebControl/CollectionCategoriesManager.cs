/*
 * Tracks which categories are enabled purely by membership in a caller-supplied collection: a
 * category counts as enabled exactly when that collection contains it. The collection reference is
 * stored, not copied, so every add or remove here is visible to the caller's collection. SetEnable
 * changes the collection only when the requested state differs from the current one, logs the
 * change, and then raises PropertyChanged named after the category's string form, letting bindings
 * listen per category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NorveVia.Kes.UI.Settings.View.Protection.WebControl.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl;

internal class CollectionCategoriesManager<TCategory> : ICategoriesManager<TCategory>, INotifyPropertyChanged
{
    #region Fields

    readonly ICollection<TCategory> _categories;
    readonly string _categoriesKind;
    readonly ComponentTracer _tracer;

    #endregion

    #region Constructors and destructors

    internal CollectionCategoriesManager(ICollection<TCategory> categories, ComponentTracer tracer)
    {
        Guard.ArgumentIsNotNull(categories);

        this._categories = categories;
        // The generic argument's simple type name becomes the prefix of every log message written
        // by SetEnable.
        this._categoriesKind = typeof(TCategory).Name;
        this._tracer = tracer;
    }

    #endregion

    #region Public matheods

    public bool IsEnabled(TCategory category) => this._categories.Contains(category);

    #endregion

    public void SetEnable(TCategory category, bool enabled)
    {
        // Current state is read once up front, so repeating a call with the same value is a no-op:
        // no log line, no collection edit and no event.
        var isAlreadyEnabled = this.IsEnabled(category);
        var isChanged = false;

        if (enabled)
        {
            if (!isAlreadyEnabled)
            {
                this._tracer.TraceInformation($"{this._categoriesKind}: category {category} enabled.");
                this._categories.Add(category);
                isChanged = true;
            }
        }
        else if (isAlreadyEnabled)
        {
            this._tracer.TraceInformation($"{this._categoriesKind}: category {category} disabled.");
            this._categories.Remove(category);
            isChanged = true;
        }

        // The event fires only after a real add or remove; its property name is the category's
        // ToString, not a member of this class.
        if (isChanged)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(category.ToString()));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
}
