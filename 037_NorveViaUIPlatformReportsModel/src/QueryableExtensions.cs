using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Reports.Model;

/// <summary>
/// The class provides a set of extension methods of the IQueryable interface that are useful generating expressions.
/// </summary>
public static class QueryableExtensions
{
    /// <summary>
    /// Provides functionality to generate expression method in LINQ notation.
    /// </summary>
    /// <typeparam name="T">Instance type.</typeparam>
    /// <param name="joinQuery">LINQ query.</param>
    /// <param name="propertyName">Property name.</param>
    /// <param name="funcName">Method name.</param>
    /// <returns>Expression.</returns>
    public static MethodCallExpression GenerateExpressionCall<T>(this IQueryable<T> joinQuery, string propertyName, string funcName)
    {
        Guard.ArgumentIsNotNull(joinQuery);
        Guard.ArgumentIsNotNull(propertyName);
        Guard.ArgumentIsNotNull(funcName);

        var instanceType = typeof(T);

        // Unlike the filter builders, a missing property throws here instead of producing an empty
        // result.
        var prop = instanceType.GetProperty(propertyName) ?? throw new InvalidOperationException($"Type {instanceType} has no property {propertyName}.");

        var param = Expression.Parameter(typeof(T), "x");
        MemberExpression property = Expression.Property(param, prop.Name);
        var selector = Expression.Lambda(property, param);

        // Builds a call such as Queryable.OrderBy(source, x => x.Prop); funcName must name a
        // Queryable method taking a source and a selector with these two type arguments, or
        // Expression.Call throws.
        MethodCallExpression body = Expression.Call(
            typeof(Queryable),
            funcName,
            [param.Type, property.Type],
            joinQuery.Expression,
            Expression.Quote(selector));

        return body;
    }
}
