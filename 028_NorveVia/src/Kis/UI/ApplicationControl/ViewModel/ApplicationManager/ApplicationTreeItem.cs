using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Base of the application manager tree's items: the wrapped application record, the session the
/// item works in and the item's type. The item listens to its wrapper's events, so a change of the
/// self start permission reaches OnSelfStartPermissionChanged.
/// </summary>
public abstract class ApplicationTreeItem : BaseViewModel, IApplicationWrapperEventsListener, ICloneable
{
    protected ApplicationTreeItem(ApplicationWrapper applicationWrapper,
        IApplicationControlSession applicationControlSession,
        IApplicationControlSessionFactory sessionFactory)
    {
        Guard.ArgumentIsNotNull(applicationWrapper);
        Guard.ArgumentIsNotNull(applicationControlSession);
        Guard.ArgumentIsNotNull(sessionFactory);

        ApplicationWrapper = applicationWrapper;
        ApplicationControlSession = applicationControlSession;
        SessionFactory = sessionFactory;

        ApplicationWrapper.SubscribeOnEvents(this);
    }

    public ApplicationTreeItemType Type { get; protected set; }

    public ApplicationWrapper ApplicationWrapper { get; }

    public ulong Id => ApplicationWrapper.Id;

    public ulong ApplicationId => ApplicationWrapper.ApplicationId;

    public bool IsGroupByUser => ApplicationWrapper.IsGroupByUser;

    /// <summary>
    /// Whether the item may start; the application manager's launching tab sorts items by it.
    /// </summary>
    public abstract bool IsStartAllowed { get; set; }

    protected IApplicationControlSession ApplicationControlSession { get; }

    protected IApplicationControlSessionFactory SessionFactory { get; }

    /// <summary>
    /// The copy shares the wrapper and the session, and listens to the wrapper's events itself.
    /// </summary>
    public virtual object Clone()
    {
        var clone = (ApplicationTreeItem)MemberwiseClone();
        clone.ApplicationWrapper.SubscribeOnEvents(clone);
        return clone;
    }

    public void OnSelfStartPermissionChangedEvent() => OnSelfStartPermissionChanged();

    public virtual void OnCustomRulesChangedEvent()
    {
    }

    public virtual void OnInheritedPropertiesChangedEvent(RuleChange ruleChange)
    {
    }

    protected virtual void OnSelfStartPermissionChanged()
    {
    }
}
