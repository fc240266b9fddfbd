using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Diagnostics;

/// <summary>
/// Поставщик части описания элемента визуального дерева.
/// </summary>
public delegate string DescriptorPartProvider(DependencyObject element);
