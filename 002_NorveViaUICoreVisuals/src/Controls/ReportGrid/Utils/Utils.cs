/*
 * Reflection and visual-tree helpers for the report grid. TryGetColumnType finds the row type T of
 * a collection that implements IColumnsMetadata<T>. ColumnDefinitions(T) walks T's public instance
 * properties base class first, drops those ignored for Settings.ProductKind, reorders them by a
 * matching ColumnOrderAttribute and builds one ColumnDefinition per property from its attributes.
 * The visual helpers search a subtree or the ancestor chain, and list a grid's normal column
 * headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ColumnDefinition = NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata.ColumnDefinition;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils
{
    public static class Utils
    {
        internal static readonly Type ColumnsMetadataType = typeof(IColumnsMetadata<>);
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.ReportGrid);

        /// <summary>
        /// Returns the type argument of the first IColumnsMetadata&lt;&gt; interface found, or null
        /// when the type implements none.
        /// </summary>
        public static Type TryGetColumnType(this Type collectionType)
        {
            var implementedInterfaces = collectionType.GetInterfaces();

            foreach (var @interface in implementedInterfaces)
            {
                if (!@interface.IsGenericType)
                {
                    continue;
                }

                var genericTypeDefinition = @interface.GetGenericTypeDefinition();
                if (genericTypeDefinition == ColumnsMetadataType)
                {
                    var typeArgument = @interface.GetGenericArguments().GuardedSingle();
                    return typeArgument;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads Settings.ProductKind on each call. Each definition takes its id from IdAttribute
        /// or else the property name, is visible unless the property has HiddenAttribute, and has
        /// width double.NaN without ColumnWidthAttribute.
        /// </summary>
        public static ColumnDefinition[] ColumnDefinitions(this Type columnType)
        {
            IEnumerable<PropertyInfo> properties = GetAllNotIgnoredOrderedProps(columnType, Settings.ProductKind);
            ColumnDefinition[] columns = properties.Select(p => new ColumnDefinition(p, GetId(p), !IsHidden(p), GetLocalization(p), GetCellTemplateKey(p), GetColumnWidth(p))).ToArray();
            return columns;
        }

        /// <summary>
        /// Only the class's own attributes count, since inherit is false. An exact ProductKind
        /// match wins; otherwise the first attribute that shares any bit with kind is taken, and
        /// the result is null when neither exists.
        /// </summary>
        private static ColumnOrderAttribute GetColumnOrder(Type collectionType, ProductKind kind)
        {
            var attributes = (ColumnOrderAttribute[])collectionType.GetCustomAttributes(typeof(ColumnOrderAttribute), inherit: false);
            var columnOrder = attributes.FirstOrDefault(o => o.ProductKind == kind);

            if (columnOrder != null)
                return columnOrder;

            columnOrder = attributes.FirstOrDefault(o => (o.ProductKind & kind) != default);
            return columnOrder;
        }
        

        private static IEnumerable<PropertyInfo> GetAllNotIgnoredOrderedProps(Type columnType, ProductKind kind)
        {
            var propMap = GetAllProps(columnType, kind).ToArray();
            ColumnOrderAttribute order = GetColumnOrder(columnType, kind);

            // Without an order, the non-ignored properties keep the base-first order that
            // GetAllProps yields.
            if (order == null)
                return propMap.Where(p => !p.IsIgnored).Select(p => p.PropertyInfo).ToArray();

            // The map is keyed by property name. A property declared again in a derived class
            // (override or new) appears twice in propMap, and ToDictionary then throws
            // ArgumentException.
            Dictionary<string, ColumnInfoDescription> propPropertyIdToPropMap = propMap.ToDictionary(p => p.PropertyInfo.Name, p => p);

            var result = new List<PropertyInfo>(order.ColumnIds.Length);
            // The result follows the attribute's order; each entry must name a property, and
            // entries naming ignored properties are skipped.
            foreach (var column in order.ColumnIds)
            {
                var exist = propPropertyIdToPropMap.TryGetValue(column, out var infoDescription);
                Guard.Assert(exist, $"The {columnType.FullName} has no property with Id='{column}'.");
                if (!infoDescription.IsIgnored)
                    result.Add(infoDescription.PropertyInfo);
            }

            // The counts include ignored properties, so those must appear in the order as well.
            // For example, with properties A, B, C and order ("C", "A"): 2 != 3, there are no
            // duplicates, B is missed and 2 + 1 == 3, so a warning is traced and [C, A] is
            // returned, leaving B out of the columns.
            if (order.ColumnIds.Length != propMap.Length)
            {
                string[] duplicates = order.ColumnIds.GroupBy(c => c).Where(g => g.Count() > 1).Select(g => g.Key).ToArray();
                if (duplicates.Length > 0)
                    throw new ArgumentException($"The {order} attribute in {columnType.FullName} has duplicate entries: {string.Join(", ", duplicates)}.");

                string[] missedProps = propPropertyIdToPropMap.Keys.Except(order.ColumnIds).ToArray();
                if (order.ColumnIds.Length + missedProps.Length == propMap.Length)
                {
                    Trace.TraceWarning($"The {order} attribute in {columnType.FullName} not contains entry for {string.Join(", ", missedProps)}.");
                    return result;
                }
                throw new ArgumentException("Something went wrong.");
            }

            return result;
        }

        /// <summary>
        /// Recurses into the base type first and stops at object, so inherited properties come
        /// before declared ones; DeclaredOnly keeps each level from repeating its base's
        /// properties. The method is lazy, so the ignore check runs as the caller enumerates.
        /// </summary>
        private static IEnumerable<ColumnInfoDescription> GetAllProps(Type columnType, ProductKind productKind)
        {
            if (columnType.BaseType != typeof(object))
            {
                foreach (var prop in GetAllProps(columnType.BaseType, productKind))
                    yield return prop;
            }
            var props = columnType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            foreach (PropertyInfo prop in props)
                yield return new ColumnInfoDescription(prop, IsIgnored(prop, productKind));
        }

        /// <summary>
        /// Pairs a property with its ignored flag, which is computed once for the requested product
        /// kind.
        /// </summary>
        private struct ColumnInfoDescription
        {
            public ColumnInfoDescription(PropertyInfo propertyInfo, bool isIgnored)
            {
                Guard.ArgumentIsNotNull(propertyInfo);
                PropertyInfo = propertyInfo;
                IsIgnored = isIgnored;
            }
            public PropertyInfo PropertyInfo { get; }
            public bool IsIgnored { get; }
        }

        private static string GetCellTemplateKey(this PropertyInfo prop)
        {
            // Inherited attributes are searched too; the result is null when there is none.
            object[] attrs = prop.GetCustomAttributes(typeof(CellTemplateKeyAttribute), true);
            var attr = (CellTemplateKeyAttribute)attrs.SingleOrDefault();
            return attr?.CellTemplateKey;
        }

        /// <summary>
        /// Collects the topmost matches on each branch: once a child is a T, its own descendants
        /// are not searched.
        /// </summary>
        internal static List<T> GetVisualChildCollection<T>(this object parent) where T : Visual
        {
            List<T> visualCollection = new List<T>();
            GetVisualChildCollection(parent as DependencyObject, visualCollection);
            return visualCollection;
        }

        private static void GetVisualChildCollection<T>(DependencyObject parent, List<T> visualCollection) where T : Visual
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T visual)
                    visualCollection.Add(visual);
                else
                    GetVisualChildCollection(child, visualCollection);
            }
        }

        /// <summary>
        /// Searches depth-first: each child is tested before its subtree is searched, and the first
        /// T found is returned, or null when there is none.
        /// </summary>
        public static T GetVisualChild<T>(this DependencyObject parent) where T : Visual
        {
            T child = default;
            var numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                var v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T ?? v.GetVisualChild<T>();
                if (child != null)
                    break;
            }
            return child;
        }

        /// <summary>
        /// The search starts from the child's visual parent, so child itself is never returned; the
        /// result is null once the root has been passed.
        /// </summary>
        public static T FindParentOfType<T>(this DependencyObject child) where T : DependencyObject
        {
            var parentObject = child;

            do
            {
                parentObject = VisualTreeHelper.GetParent(parentObject);

                if (parentObject is T parent)
                    return parent;
            }
            while (parentObject != null);

            return default;
        }

        public static List<GridViewColumnHeader> GetGridViewColumnHeaders(this DependencyObject parent)
        {
            var gridHeaderRowPresenter = parent.GetVisualChild<GridViewHeaderRowPresenter>();
            var headers = gridHeaderRowPresenter.GetVisualChildCollection<GridViewColumnHeader>();
            // Keeps only Normal-role headers, dropping padding and floating ones; the loop runs
            // backward so removals don't shift indexes not yet visited.
            for (int i = headers.Count - 1; i >= 0; i--)
                if (headers[i].Role != GridViewColumnHeaderRole.Normal)
                    headers.RemoveAt(i);
            // The list is returned in reverse of the visual-child order.
            headers.Reverse();
            return headers;
        }

        #region Attribute Helpers

        /// <summary>
        /// A property is ignored when any of its IgnoredAttributes shares a bit with kind.
        /// Otherwise it is kept if it carries its own LocalizationAttribute or if its declaring
        /// class has LocalizationDefaultScopeAttribute; a property with neither has no header
        /// source and is treated as ignored.
        /// </summary>
        public static bool IsIgnored(PropertyInfo prop, ProductKind kind)
        {
            object[] attrs = prop.GetCustomAttributes(typeof(IgnoredAttribute), true);
            var ignored = attrs.Length > 0 && attrs.Any(a => (((IgnoredAttribute)a).ProductKind & kind) != default);
            if (ignored)
                return true;

            object[] localizationAttr = prop.GetCustomAttributes(typeof(LocalizationAttribute), false);
            if (localizationAttr.SingleOrDefault() != null)
                return false;

            // This uses the declaring type with inherit false, so a default scope on a derived
            // class doesn't cover properties declared in its base class.
            object[] defaultScopeAttr = prop.DeclaringType?.GetCustomAttributes(typeof(LocalizationDefaultScopeAttribute), false);
            bool skipLocalization = defaultScopeAttr?.SingleOrDefault() == null;

            return skipLocalization;
        }

        private static bool IsHidden(PropertyInfo prop)
        {
            object[] attrs = prop.GetCustomAttributes(typeof(HiddenAttribute), true);
            return attrs.Length > 0;
        }

        private static object GetId(PropertyInfo prop)
        {
            // Without IdAttribute, the id is the property name.
            object[] attrs = prop.GetCustomAttributes(typeof(IdAttribute), true);
            var attr = (IdAttribute)attrs.SingleOrDefault();
            var attrId = attr?.Id;
            return attrId ?? prop.Name;
        }

        /// <summary>
        /// Without an attribute, this builds one from the declaring class's default scope, keyed by
        /// the property name; for example, property Amount gets scope "Report_headers" and key
        /// "Amount". An attribute with an empty Key gets the property name as its key and keeps its
        /// scope.
        /// </summary>
        public static LocalizationAttribute GetLocalization(this PropertyInfo prop)
        {
            object[] attrs = prop.GetCustomAttributes(typeof(LocalizationAttribute), true);
            var attr = (LocalizationAttribute)attrs.SingleOrDefault();

            if (attr == null)
            {
                var scope = (LocalizationDefaultScopeAttribute)prop.DeclaringType?.GetCustomAttributes(typeof(LocalizationDefaultScopeAttribute), false).GuardedSingle();
                Guard.Assert(scope != null, $"{nameof(scope)} != null");
                return new LocalizationAttribute(scope.Scope, prop.Name);
            }

            return string.IsNullOrEmpty(attr.Key) 
                ? new LocalizationAttribute(attr.Scope, prop.Name) 
                : attr;
        }


        private static double GetColumnWidth(PropertyInfo prop)
        {
            // double.NaN marks a width that was not set.
            object width = prop.GetCustomAttributes(typeof(ColumnWidthAttribute), true).SingleOrDefault();
            return width is ColumnWidthAttribute attr ? attr.Width : double.NaN;
        }
        #endregion
    
    }
}
