/*
 * Turns property lambdas such as x => x.Name, x => !x.IsOpen or x => x.Address.City into a
 * PropertyAccessor. A leading negation is peeled off to find the property, then applied again on
 * both read and write. Direct properties get delegates bound to their accessor methods. Nested
 * chains get compiled expression trees and a dotted path as their name.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Expressions
{
    public static class PropertyHelper<TObject>
    {
        public static PropertyAccessor<TObject, TValue> GetPropertyAccessor<TValue>(Expression<Func<TObject, TValue>> propertyExpression)
        {
            Guard.ArgumentIsNotNull(propertyExpression, null, nameof(propertyExpression));
            var initialExpression = propertyExpression;

            // Only a Not node at the root is stripped, so x => !x.A.B works; any other wrapper
            // reaches GetPropertyInfo and throws.
            var isNot = propertyExpression.Body.NodeType == ExpressionType.Not;
            if (isNot)
            {
                propertyExpression = Expression.Lambda<Func<TObject, TValue>>(((UnaryExpression)propertyExpression.Body).Operand, propertyExpression.Parameters);
            }

            var propertyInfo = GetPropertyInfo(propertyExpression);

            var memberExpression = (MemberExpression)propertyExpression.Body;

            // For x => x.Prop, the property's own get and set methods become open-instance
            // delegates. This needs both public accessors: without a setter, GetSetMethod returns
            // null and delegate creation throws.
            if (memberExpression.Expression.NodeType == ExpressionType.Parameter)
            {
                var getter = (Func<TObject, TValue>)Delegate.CreateDelegate(typeof(Func<TObject, TValue>), propertyInfo.GetGetMethod());
                var setter = (Action<TObject, TValue>)Delegate.CreateDelegate(typeof(Action<TObject, TValue>), propertyInfo.GetSetMethod());

                if (isNot)
                {
                    getter = InvertGetter(getter);
                    setter = InvertSetter(setter);
                }

                return new PropertyAccessor<TObject, TValue>(propertyInfo.Name, getter, setter);
            }

            // For a nested chain, the setter is built as (x, value) => x.Address.City = value,
            // with value negated when the lambda was. Writing true through a !x.A.B accessor
            // therefore stores false.
            var objectParameter = Expression.Parameter(typeof(TValue), "value");
            var valueParameter = isNot ? Expression.Not(objectParameter) : (Expression)objectParameter;
            var assignValueExpression = Expression.Assign(memberExpression, valueParameter);
            var setter2Expression = Expression.Lambda<Action<TObject, TValue>>(assignValueExpression, propertyExpression.Parameters[0], objectParameter);

            // The getter compiles the original lambda with any negation included; the name is the
            // dotted path, here "Address.City".
            return new PropertyAccessor<TObject, TValue>(GetPropertyPath(memberExpression), initialExpression.Compile(), setter2Expression.Compile());
        }

        public static Expression<Func<TObject, TValue>> GetTargetPropertyExpression<TValue>(Expression<Func<TObject, TValue>> propertyExpression)
        {
            Guard.ArgumentIsNotNull(propertyExpression, null, nameof(propertyExpression));

            if (propertyExpression.Body.NodeType == ExpressionType.Not)
            {
                propertyExpression = Expression.Lambda<Func<TObject, TValue>>(((UnaryExpression)propertyExpression.Body).Operand, propertyExpression.Parameters);
            }

            return propertyExpression;
        }

        public static string GetPropertyName<TValue>(Expression<Func<TObject, TValue>> propertyExpression)
        {
            Guard.ArgumentIsNotNull(propertyExpression, null, nameof(propertyExpression));
            // Returns only the last member name, so x => x.Address.City yields "City"; a negated
            // or non-property lambda throws.
            return GetPropertyInfo(propertyExpression).Name;
        }

        public static string GetPropertyPathOrEmpty(Expression expression)
        {
            Guard.ArgumentIsNotNull(expression, null, nameof(expression));
            var memberExpression = expression as MemberExpression;

            // A node that is not a member access, such as a parameter or constant, gives an empty
            // string instead of an exception.
            return memberExpression != null ? GetPropertyPath(memberExpression) : string.Empty;
        }

        private static PropertyInfo GetPropertyInfo(LambdaExpression propertyExpression)
        {
            // Only a property read at the top of the body qualifies; fields, methods and
            // conversions fall through to the exception.
            if (propertyExpression.Body.NodeType == ExpressionType.MemberAccess)
            {
                var memberExpression = (MemberExpression)propertyExpression.Body;

                if (memberExpression.Member is PropertyInfo propertyInfo)
                {
                    return propertyInfo;
                }
            }

            throw new InvalidOperationException("Unsupported expression type. Expression must contain property. Expression = " + propertyExpression);
        }

        private static string GetPropertyPath(MemberExpression propertyExpression)
        {
            // Recurses inward until it reaches the lambda parameter, so x.Address.City becomes
            // "Address" + ".City". An inner node that is neither a parameter nor a member access
            // fails the cast.
            switch (propertyExpression.Expression.NodeType)
            {
                case ExpressionType.Parameter:
                    {
                        return propertyExpression.Member.Name;
                    }
                default:
                    {
                        return GetPropertyPath((MemberExpression)propertyExpression.Expression) + "." + propertyExpression.Member.Name;
                    }
            }
        }

        private static Func<TObject, TValue> InvertGetter<TValue>(Func<TObject, TValue> getter)
        {
            // Works only when TValue is bool: the delegate is cast through object to Func<TObject,
            // bool> and back.
            Func<TObject, bool> invertedGetter = (TObject obj) =>
            {
                return !((Func<TObject, bool>)(object)getter)(obj);
            };

            return (Func<TObject, TValue>)(object)invertedGetter;
        }

        private static Action<TObject, TValue> InvertSetter<TValue>(Action<TObject, TValue> setter)
        {
            // Negates the incoming value before the original setter stores it. Writing back a
            // value that was read leaves the property unchanged.
            Action<TObject, bool> invertedSetter = (TObject obj, bool value) =>
            {
                ((Action<TObject, bool>)(object)setter)(obj, !value);
            };

            return (Action<TObject, TValue>)(object)invertedSetter;
        }
    }
}
