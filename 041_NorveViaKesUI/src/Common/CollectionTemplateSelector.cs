/*
 * Picks a DataTemplate by the exact runtime type of the bound item. Templates declared as XAML
 * content go into a CollectionBase whose hooks copy every insert, replace, remove and clear into a
 * Type-keyed dictionary, so a lookup does not scan the list. Each template must be a DataTemplate
 * whose DataType is a Type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Common
{
  [ContentProperty(nameof(Templates))]
  public class CollectionTemplateSelector : DataTemplateSelector
  {
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      // A null item yields null. A derived type gets no template unless its own type is
      // registered, because the lookup uses the exact Type.
      return item?.GetType() is { } dataType ? _templates.GetTemplate(dataType) : null;
    }

    public IList Templates => _templates;

    private readonly TemplateCollection _templates = new TemplateCollection();

    private class TemplateCollection : System.Collections.CollectionBase
    {
      public DataTemplate GetTemplate(Type type)
      {
        _templates.TryGetValue(type, out var template);
        return template;
      }

      protected override void OnValidate(object value)
      {
        Guard.ArgumentIsNotNull(value, null, nameof(value));
      }

      protected override void OnInsert(int index, object value)
      {
        // Runs before the item joins the list, so a template without a Type DataType throws and is
        // not added. A second template for the same type replaces the first in the map.
        _templates[GetDataTypeFromTemplate(value)] = (DataTemplate)value;
      }

      protected override void OnSet(int index, object oldValue, object newValue)
      {
        _templates.Remove(GetDataTypeFromTemplate(oldValue));
        _templates[GetDataTypeFromTemplate(newValue)] = (DataTemplate)newValue;
      }

      protected override void OnRemove(int index, object value)
      {
        _templates.Remove(GetDataTypeFromTemplate(value));
      }

      protected override void OnClear()
      {
        _templates.Clear();
      }

      private Type GetDataTypeFromTemplate(object obj)
      {
        var template = obj as DataTemplate;
        Guard.IsNotNull(template, "Given obj is not DataTemplate", nameof(template));
        var dataType = template.DataType as Type;
        Guard.IsNotNull(dataType, "DataType property is not specified for the template", nameof(dataType));
        return dataType;
      }

      private readonly IDictionary<Type, DataTemplate> _templates = new Dictionary<Type, DataTemplate>();
    }
  }
}
