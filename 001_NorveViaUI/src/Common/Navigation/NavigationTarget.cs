/*
 * Carries the destination of a region navigation: a view type plus an optional context object.
 * ContentProperty lets XAML give the type as element content, and the guarded constructors reject
 * null arguments.
 */
using System;
using System.Windows.Markup;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common.Navigation
{
  /// <summary>Объект, содержащий информацию о пункте назначения для навигации между регионами</summary>
  [ContentProperty("TargetType")]
  public sealed class NavigationTarget
  {
    public NavigationTarget()
    {
    }

    public NavigationTarget(Type targetType)
    {
      Guard.ArgumentIsNotNull(targetType, null, nameof (targetType));
      this.TargetType = targetType;
    }

    /// <summary>
    /// Chains to the single-argument constructor, so TargetType is set before the context check
    /// runs; a null context throws after TargetType is already assigned.
    /// </summary>
    public NavigationTarget(Type targetType, object context)
      : this(targetType)
    {
      Guard.ArgumentIsNotNull(targetType, null, nameof (targetType));
      Guard.ArgumentIsNotNull(context, null, nameof (context));
      this.Context = context;
    }

    public object Context { get; set; }

    public Type TargetType { get; set; }
  }
}
