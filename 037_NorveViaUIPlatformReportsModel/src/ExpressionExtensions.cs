using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;

using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Collections.ViewModels;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model;

/// <summary>
/// Extension for performing the "and" and "or" operation in the linq2db context.
/// </summary>
public static class ExpressionExtensions
{
    /// <summary>
    /// Typed as string so it can be compared against string-typed expressions; an untyped null
    /// constant would be object and fail the NotEqual type check.
    /// </summary>
    private static readonly ConstantExpression NullConstant = Expression.Constant(null, typeof(string));

    /// <summary>
    /// Performs the "AND" operation between expression and results of expressions.
    /// </summary>
    /// <remarks>
    /// ID and (x => x.Code &gt; 0 || x => x.Code &lt; 0 || x => x.Code &gt; 2)
    /// </remarks>
    /// <typeparam name="T">Instance type.</typeparam>
    /// <param name="expr">Filter.</param>
    /// <param name="predicates">Expressions.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<T, bool>> WhereAny<T>(
        this Expression<Func<T, bool>> expr,
        params Expression<Func<T, bool>>[] predicates)
    {
        Guard.ArgumentIsNotNull(expr);

        // Returned when no predicates are given, so an empty list matches nothing rather than
        // everything, and expr itself is discarded.
        Expression<Func<T, bool>> falseExpr = (x) => false;

        Guard.ArgumentIsNotNull(predicates);

        if (predicates.Length == 0)
        {
            return falseExpr;
        }

        // A fresh parameter is needed because each predicate has its own; Invoke rebinds them all
        // to this one so the combined lambda has a single input.
        var param = Expression.Parameter(typeof(T), "x");
        Expression body = Expression.Invoke(predicates[0], param);

        for (int i = 1; i < predicates.Length; i++)
        {
            // OrElse short-circuits, so with predicates a, b, c the body becomes ((a || b) || c).
            body = Expression.OrElse(body, Expression.Invoke(predicates[i], param));
        }

        // The original filter is ANDed outside the OR group, giving expr && (a || b || ...), never
        // expr && a || b.
        var finalCond = Expression.AndAlso(Expression.Invoke(expr, param), body);

        return Expression.Lambda<Func<T, bool>>(finalCond, param);
    }

    /// <summary>
    /// Performs the "AND" operation between expression and another expression.
    /// </summary>
    /// <typeparam name="T">Instance type.</typeparam>
    /// <param name="expr">Filter.</param>
    /// <param name="predicate">Expression.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<T, bool>> Where<T>(
        this Expression<Func<T, bool>> expr,
        Expression<Func<T, bool>> predicate)
    {
        Guard.ArgumentIsNotNull(expr);
        Guard.ArgumentIsNotNull(predicate);

        // A single predicate goes through WhereAll, so the result is expr && predicate.
        return expr.WhereAll(predicate);
    }

    /// <summary>
    /// Performs the "AND" operation between expression and results of expressions.
    /// </summary>
    /// <remarks>
    /// ID and (x => x.Code &gt; 0 &amp;&amp; x => x.Code &lt; 0 &amp;&amp; x => x.Code &gt; 2)
    /// </remarks>
    /// <typeparam name="T">Instance type.</typeparam>
    /// <param name="expr">Filter.</param>
    /// <param name="predicates">Expressions.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<T, bool>> WhereAll<T>(
        this Expression<Func<T, bool>> expr,
        params Expression<Func<T, bool>>[] predicates)
    {
        Guard.ArgumentIsNotNull(expr);

        // As in WhereAny, an empty predicate list yields a filter that matches nothing, not expr
        // unchanged.
        Expression<Func<T, bool>> falseExpr = (x) => false;

        Guard.ArgumentIsNotNull(predicates);

        if (predicates.Length == 0)
        {
            return falseExpr;
        }

        var param = Expression.Parameter(typeof(T), "x");
        Expression body = Expression.Invoke(predicates[0], param);

        for (int i = 1; i < predicates.Length; i++)
        {
            // Predicates chain as ((a && b) && c), then the whole chain is ANDed with expr.
            body = Expression.AndAlso(body, Expression.Invoke(predicates[i], param));
        }

        Expression finalCond = Expression.AndAlso(Expression.Invoke(expr, param), body);

        return Expression.Lambda<Func<T, bool>>(finalCond, param);
    }

    /// <summary>
    /// Generates an expression that performs the "LIKE" operation on a property.
    /// </summary>
    /// <typeparam name="T">Instance type.</typeparam>
    /// <param name="filterPropertyName">Property name.</param>
    /// <param name="value">Property value.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<T, bool>> GenerateContainsExpressionCall<T>(string filterPropertyName, string value)
    {
        Guard.ArgumentIsNotNull(filterPropertyName);
        Guard.ArgumentIsNotNull(value);

        var instanceType = typeof(T);
        var param = Expression.Parameter(instanceType, "x");

        var propertyInfo = instanceType.GetProperty(filterPropertyName);
        if (propertyInfo is null)
        {
            // An unknown property name gives an always-false filter instead of throwing, so a bad
            // name silently returns no rows.
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(false), param);
        }

        // The property is assumed to be a string; Assign to the string variable below throws for
        // other property types.
        var propertyType = typeof(string);

        // The search value is lowered once here and the property is lowered below, which makes the
        // match case-insensitive.
        Expression filterProperty = Expression.Constant(value.ToLowerInvariant(), propertyType);

        MethodInfo? containsMethod = propertyType.GetMethod(nameof(string.Contains), [propertyType]);
        MethodInfo? mi = propertyType.GetMethod(nameof(string.ToLower), []);

        var expressionProp = Expression.Property(param, filterPropertyName);
        var propVar = Expression.Variable(typeof(string), "propVar");
        var assignExpr = Expression.Assign(propVar, expressionProp);

        // Uses the parameterless ToLower, which depends on the current culture, while the search
        // value uses the invariant culture.
        var expressionLow = Expression.Call(propVar, mi!, [ ]);

        var containsNoNull = Expression.Call(expressionLow, containsMethod!, filterProperty);

        // The null test comes first in the AndAlso so ToLower is never called on a null property
        // value; null values never match.
        var testIsNotNull = Expression.NotEqual(propVar, NullConstant);

        var expressionStr = Expression.AndAlso(testIsNotNull, containsNoNull);

        var confOpExpr = Expression.Condition(expressionStr, Expression.Constant(true), Expression.Constant(false));

        // The block variable holds the property so it is read once for both the null test and the
        // Contains call.
        var body = Expression.Block(new[] { propVar }, assignExpr, confOpExpr);

        return Expression.Lambda<Func<T, bool>>(body, param);
    }

    /// <summary>
    /// Generates an expression that filters events by severity.
    /// </summary>
    /// <typeparam name="T">Normalized event type that implements IBaseEvent.</typeparam>
    /// <param name="expr">Query expression that should be added to.</param>
    /// <param name="severity">Severity for filtering.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<T, bool>> FilterBySeverity<T>(this Expression<Func<T, bool>> expr, SeverityFlags severity)
        where T : IBaseEvent
    {
        Guard.ArgumentIsNotNull(expr);

        // Group types are returned unfiltered whatever severity was asked for, as is the All flag.
        if (severity == SeverityFlags.All || typeof(IGroup).IsAssignableFrom(typeof(T)))
        {
            return expr;
        }

        var expressions = new List<Expression<Func<T, bool>>>();

        // Each set flag adds one alternative; they are ORed, so Critical|Warning matches either
        // severity value.
        if (severity.HasFlag(SeverityFlags.Critical))
        {
            expressions.Add(p => p.Severity == Constants.CriticalSeverity);
        }

        if (severity.HasFlag(SeverityFlags.Warning))
        {
            expressions.Add(p => p.Severity == Constants.FunctionalSeverity);
        }

        // The Info flag covers two stored values, informational and debugging.
        if (severity.HasFlag(SeverityFlags.Info))
        {
            expressions.Add(p => p.Severity == Constants.InformationalSeverity);
            expressions.Add(p => p.Severity == Constants.DebuggingSeverity);
        }

        // If no flag matched any branch, the list is empty and WhereAny returns an always-false
        // filter.
        return expr.WhereAny(expressions.ToArray());
    }

    /// <summary>
    /// Builds an "AND" expression to filter events by event time.
    /// </summary>
    /// <typeparam name="TEvent">Event type.</typeparam>
    /// <param name="source">Query expression.</param>
    /// <param name="parameters">Event parameters.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<TEvent, bool>> FilterByTime<TEvent>(this Expression<Func<TEvent, bool>> source, QueryParameters parameters)
        where TEvent : IBaseEvent
    {
        // Both bounds are converted to Windows file time in UTC, the unit TimeStamp is compared
        // in.
        var fromDate = parameters.From.ToFileTimeUtc();
        var to = parameters.To.ToFileTimeUtc();
        return FilterByTime(source, fromDate, to);
    }

    /// <summary>
    /// Builds an "AND" expression to filter events by event time.
    /// </summary>
    /// <typeparam name="TEvent">Event type.</typeparam>
    /// <param name="source">Query expression.</param>
    /// <param name="fromDate">Event time to start filter.</param>
    /// <param name="to">Event time to end filter.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<TEvent, bool>> FilterByTime<TEvent>(
        this Expression<Func<TEvent, bool>> source,
        long fromDate,
        long to)
        where TEvent : IBaseEvent
    {
        // The DefaultToDate value means no upper bound, so only the lower bound applies.
        if (to != Constants.DefaultToDate)
        {
            // Both ends are inclusive.
            return source.Where(s => s.TimeStamp >= fromDate && s.TimeStamp <= to);
        }

        return FilterByTime(source, fromDate);
    }

    /// <summary>
    /// Builds an "AND" expression to filter events by event time.
    /// </summary>
    /// <typeparam name="TEvent">Event type.</typeparam>
    /// <param name="source">Query expression.</param>
    /// <param name="fromDate">Event time to start filter.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<TEvent, bool>> FilterByTime<TEvent>(
        this Expression<Func<TEvent, bool>> source,
        long fromDate)
        where TEvent : IBaseEvent
    {
        return source.Where(s => s.TimeStamp >= fromDate);
    }

    /// <summary>
    /// Generates an expression that performs the "=" operation on a property.
    /// </summary>
    /// <typeparam name="T">Instance type.</typeparam>
    /// <param name="filterPropertyName">Property name.</param>
    /// <param name="value">Property value.</param>
    /// <returns>Filter.</returns>
    public static Expression<Func<T, bool>> GenerateEqualsExpressionCall<T>(string filterPropertyName, object? value)
    {
        Guard.ArgumentIsNotNull(filterPropertyName);

        var param = Expression.Parameter(typeof(T), "x");
        var propertyInfo = typeof(T).GetProperty(filterPropertyName);
        if (propertyInfo is null)
        {
            // As with Contains, an unknown property gives an always-false filter instead of an
            // exception.
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(false), param);
        }

        var instanceType = propertyInfo.PropertyType;

        Expression property = Expression.Property(param, filterPropertyName);

        Expression propertyId = Expression.Constant(value);

        if (value is null)
        {
            // Null is matched by reference equality, which for a non-nullable value-type property
            // boxes it and so never matches.
            MethodInfo? method = typeof(object).GetMethod("ReferenceEquals");
            Guard.IsNotNull(method, $"method ReferenceEquals not found on {typeof(object).FullName}");
            if (property.Type.IsValueType)
            {
                property = Expression.Convert(property, typeof(object));
            }
            Expression call = Expression.Call(method, property, propertyId);
            return Expression.Lambda<Func<T, bool>>(call, param);
        }
        else
        {
            // Enums are compared through their underlying integer type, so an int value or an enum
            // value of the same number both match.
            if (instanceType.IsEnum)
            {
                instanceType = instanceType.GetEnumUnderlyingType();
                propertyId = Expression.Convert(propertyId, instanceType);
                property = Expression.Convert(property, instanceType);
            }
            const string equalsMethod = nameof(value.Equals);
            // The typed Equals overload is looked up; a type with only Equals(object) fails the
            // guard when value is not null.
            MethodInfo? method = instanceType.GetMethod(equalsMethod, [instanceType]);
            Guard.IsNotNull(method, $"method {equalsMethod} not found on {instanceType.FullName}");
            Expression call = Expression.Call(property, method, propertyId);

            if (instanceType == typeof(string))
            {
                // Guards string properties so Equals is not called on a null instance; null column
                // values never match a non-null value.
                call = Expression.AndAlso(Expression.NotEqual(property, NullConstant), call);
            }
            return Expression.Lambda<Func<T, bool>>(call, param);
        }
    }
}
