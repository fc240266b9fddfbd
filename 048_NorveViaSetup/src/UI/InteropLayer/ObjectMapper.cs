using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace NorveVia.Setup.UI.InteropLayer
{
    // The manager of chache for created lambda-expressions at runtime.
    public class ObjectMapper
    {
        // Map from TSource to TDestination using run-time created lambda-expression.
        public TDestination Map<TSource, TDestination>(TSource source)
            where TDestination: new()
        {
            // A null source is rejected here, so the compiled mapper never has to test for it.
            if(source == null)
                throw new ArgumentNullException("source");
            // The cast holds because MakeMapper builds the delegate as Func<TSource, TDestination>
            // for this exact type pair.
            var mapper = (Func<TSource, TDestination>)GetMapper(typeof(TSource), typeof(TDestination));
            return mapper(source);
        }

        // Return lambda-expression for mapping from sourceType to destintationType using run-time approach.
        // Use cache for store generated lambda-expressions.
        private Delegate GetMapper(Type sourceType, Type desctinationType)
        {
            var key = Tuple.Create(sourceType, desctinationType);
            // GetOrAdd may run MakeMapper more than once under a race, but only one delegate is
            // kept per pair, so a duplicate compile is wasted work.
            return _mappers.GetOrAdd(key, k => MakeMapper(k.Item1, k.Item2));
        }

        // Create lambda-expression for mapping from  sourceTypr to destinationType.
        private Delegate MakeMapper(Type sourceType, Type destinationType)
        {
            // Declare lambda-expression parameter as single parameter of run-time typed lambda-expression.
            var parameter = Expression.Parameter(sourceType, "source");
            // Declare lambda-expression variable for store destination object.
            var destination = Expression.Variable(destinationType, "destination");
            // The order is create, then copy members, then return the variable; the last
            // expression in the block is its value.
            var actions = new List<Expression>();
            // Create new run-time typed destination object and assign it to destination variable.
            actions.Add(Expression.Assign(destination, Expression.New(destinationType)));
            // Assign every property or field value of destination object using parameter object.
            var destinationStatements = sourceType.GetProperties().Select(p => p.Name)
                .Concat(sourceType.GetFields().Select(f => f.Name))
                .Select(p => Expression.Assign(Expression.PropertyOrField(destination, p),
                    Expression.PropertyOrField(parameter, p)));
            // Every public property and field of the source must have a same-named, assignable
            // member on the destination, or Expression.PropertyOrField throws when the mapper is
            // built. Extra destination members keep their default values.
            actions.AddRange(destinationStatements);
            // Return destination object.
            actions.Add(destination);
            // Declare block lambda-expression as Func<sourceType, destinationType>.
            var block = Expression.Block(new[] { destination }, actions);
            // The delegate type is built at run time so that one cached Delegate can be cast back
            // to the typed Func in Map.
            var mapperType = typeof(Func<,>).MakeGenericType(sourceType, destinationType);
            // Make lambda-expression with parameter and block and compile it to build executable code.
            return Expression.Lambda(mapperType, block, new[] { parameter }).Compile();
        }

        // The cache for store generated lambda-expressions.
        readonly ConcurrentDictionary<Tuple<Type, Type>, Delegate> _mappers = new ConcurrentDictionary<Tuple<Type, Type>, Delegate>();
    }
}
