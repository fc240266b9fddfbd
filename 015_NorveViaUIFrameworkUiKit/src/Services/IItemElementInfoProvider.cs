using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Services
{
    /// <summary>
    /// Names the dependency properties reported for an element of a control type in addition to the
    /// standard ones.
    /// </summary>
    public interface IItemElementInfoProvider
    {
        IList<DependencyProperty> GetElementAdditionalProperties<T>() where T : Control;
    }
}
