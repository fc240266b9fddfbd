/*
 * Base for settings list rows: editable by default, cloned by memberwise shallow copy, with
 * validity defined by each subclass.
 */
using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel;

public abstract class ListItemBase : BaseViewModel, ICloneable
{
    protected ListItemBase()
    {
    }

    protected ListItemBase(string traceComponent) : base(traceComponent)
    {
    }

    public virtual bool IsReadOnly() => false;

    public abstract bool IsValid();
    public virtual object Clone() => MemberwiseClone();
}
