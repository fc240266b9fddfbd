using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using NorveVia.UI.Framework.IoC.Attributes;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Framework.IoC
{
    /// <summary>
    /// The implementation of <see cref="IUnityContainer"/>.
    /// <list type="bullet">
    /// <item>A class is built with its public constructor of most parameters, or with the constructor
    /// that an <see cref="InjectionConstructor"/> names, or by an <see cref="InjectionFactory"/>.</item>
    /// <item>A constructor parameter takes the value of the first resolve override that gives one, else
    /// the resolved instance of its type; an optional parameter whose type is not registered keeps its
    /// default value.</item>
    /// <item>A type registered as the target of another is built by that registration (its lifetime,
    /// constructor and factory) unless it is registered itself.</item>
    /// <item><c>Func&lt;T1, ..., Tn, R&gt;</c> and <c>Lazy&lt;R&gt;</c> of anything resolvable resolve to a deferred
    /// resolve of R, each argument overriding the parameters of its type; <see cref="IUnityContainer"/>
    /// resolves to the resolving container.</item>
    /// <item>Disposing the container disposes what it built with the Singleton and Hierarchical
    /// lifetimes.</item>
    /// </list>
    /// </summary>
    public sealed class UnityContainer : IUnityContainer
    {
        private static readonly ResolverOverride[] NoOverrides = new ResolverOverride[0];

        private readonly UnityContainer _parent;
        private readonly object _sync = new object();
        private readonly Dictionary<RegistrationKey, Registration> _registrations = new Dictionary<RegistrationKey, Registration>();
        private readonly Dictionary<RegistrationKey, Registration> _targets = new Dictionary<RegistrationKey, Registration>();
        private readonly Dictionary<Registration, object> _hierarchicalInstances = new Dictionary<Registration, object>();
        private readonly List<IDisposable> _ownedDisposables = new List<IDisposable>();
        private bool _isDisposed;

        public UnityContainer()
        {
        }

        private UnityContainer(UnityContainer parent)
        {
            _parent = parent;
        }

        public IUnityContainer Parent => _parent;

        #region Registration

        public bool IsTypeRegistered(Type type, string name = null)
        {
            return FindRegistration(new RegistrationKey(type, name)) != null;
        }

        public IUnityContainer RegisterType(Type from, Type to, LifetimeType lifeTime, string name, params InjectionMember[] injectionMembers)
        {
            if (from == null)
            {
                throw new ArgumentNullException(nameof(from));
            }

            to ??= from;
            injectionMembers ??= Array.Empty<InjectionMember>();
            var factory = injectionMembers.OfType<InjectionFactory>().LastOrDefault();
            if (factory == null && !from.IsAssignableFrom(to) && !IsOpenGenericMatch(from, to))
            {
                throw new ArgumentException($"Type {to} cannot be registered as {from}.", nameof(to));
            }

            SetRegistration(new RegistrationKey(from, name), new Registration(RegistrationKind.Type, to, lifeTime)
            {
                Factory = factory,
                Constructor = injectionMembers.OfType<InjectionConstructor>().LastOrDefault()
            });
            return this;
        }

        public IUnityContainer RegisterInstance(Type type, object instance, string name = null)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            SetRegistration(new RegistrationKey(type, name), new Registration(RegistrationKind.Instance, type, LifetimeType.Singleton)
            {
                Instance = instance
            });
            return this;
        }

        public IUnityContainer MapInterface(Type from, Type to)
        {
            if (from == null)
            {
                throw new ArgumentNullException(nameof(from));
            }

            if (to == null)
            {
                throw new ArgumentNullException(nameof(to));
            }

            if (!from.IsAssignableFrom(to))
            {
                throw new ArgumentException($"Type {to} cannot be mapped to {from}.", nameof(to));
            }

            SetRegistration(new RegistrationKey(from, null), new Registration(RegistrationKind.Map, to, LifetimeType.Transient));
            return this;
        }

        public IUnityContainer OverrideType(Type from, Type to)
        {
            return MapInterface(from, to);
        }

        public IUnityContainer OverrideType(Type from, Type to, LifetimeType lifetimeType)
        {
            return RegisterType(from, to, lifetimeType, null);
        }

        public IUnityContainer CreateChildContainer()
        {
            ThrowIfDisposed();
            return new UnityContainer(this);
        }

        private void SetRegistration(RegistrationKey key, Registration registration)
        {
            lock (_sync)
            {
                ThrowIfDisposed();
                registration.Owner = this;
                _registrations[key] = registration;
                if (registration.Kind == RegistrationKind.Type && registration.Target != key.Type)
                {
                    _targets[new RegistrationKey(registration.Target, key.Name)] = registration;
                }
            }
        }

        private Registration FindRegistration(RegistrationKey key, bool asTarget = false)
        {
            for (var container = this; container != null; container = container._parent)
            {
                lock (container._sync)
                {
                    if ((asTarget ? container._targets : container._registrations).TryGetValue(key, out var registration))
                    {
                        return registration;
                    }
                }
            }

            // A closed generic falls back to the registration of its open definition.
            if (key.Type.IsGenericType && !key.Type.IsGenericTypeDefinition)
            {
                var open = FindRegistration(new RegistrationKey(key.Type.GetGenericTypeDefinition(), key.Name), asTarget);
                if (open != null && open.Kind != RegistrationKind.Instance)
                {
                    return open.Close(key.Type.GetGenericArguments());
                }
            }

            return null;
        }

        private static bool IsOpenGenericMatch(Type from, Type to)
        {
            return from.IsGenericTypeDefinition && to.IsGenericTypeDefinition;
        }

        #endregion

        #region Resolution

        public object Resolve(Type type, string name, params ResolverOverride[] overrides)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            ThrowIfDisposed();
            var context = new ResolveContext(this, overrides ?? NoOverrides);
            return ResolveCore(type, name, context);
        }

        private object ResolveCore(Type type, string name, ResolveContext context)
        {
            var registration = FindRegistration(new RegistrationKey(type, name)) ?? FindRegistration(new RegistrationKey(type, name), true);
            if (registration != null)
            {
                return ResolveRegistration(registration, type, name, context);
            }

            if (type == typeof(IUnityContainer) && string.IsNullOrEmpty(name))
            {
                return this;
            }

            if (type.IsGenericType && type.FullName.StartsWith("System.Func`", StringComparison.Ordinal))
            {
                return MakeFunc(type, name, context.Overrides);
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Lazy<>))
            {
                return MakeDeferred(nameof(MakeLazy), type.GetGenericArguments()[0], name, context);
            }

            if (!IsBuildable(type))
            {
                throw new ResolutionFailedException(type, name, "the type is not registered and cannot be built.");
            }

            return Build(null, type, name, context);
        }

        private object ResolveRegistration(Registration registration, Type type, string name, ResolveContext context)
        {
            switch (registration.Kind)
            {
                case RegistrationKind.Instance:
                    return registration.Instance;
                case RegistrationKind.Map:
                    return ResolveCore(registration.Target, null, context);
            }

            switch (registration.Lifetime)
            {
                case LifetimeType.Singleton:
                    lock (registration)
                    {
                        if (!registration.HasValue)
                        {
                            registration.Value = Build(registration, type, name, context);
                            registration.HasValue = true;
                            (registration.Owner ?? this).Own(registration.Value);
                        }

                        return registration.Value;
                    }

                case LifetimeType.Hierarchical:
                    lock (registration)
                    {
                        object instance;
                        lock (_sync)
                        {
                            if (_hierarchicalInstances.TryGetValue(registration, out instance))
                            {
                                return instance;
                            }
                        }

                        instance = Build(registration, type, name, context);
                        lock (_sync)
                        {
                            _hierarchicalInstances[registration] = instance;
                        }

                        Own(instance);
                        return instance;
                    }

                case LifetimeType.PerResolve:
                    if (!context.PerResolveInstances.TryGetValue(registration, out var perResolve))
                    {
                        perResolve = Build(registration, type, name, context);
                        context.PerResolveInstances[registration] = perResolve;
                    }

                    return perResolve;

                case LifetimeType.PerThread:
                    lock (registration)
                    {
                        registration.PerThread ??= new ThreadLocal<object>();
                    }

                    if (!registration.PerThread.IsValueCreated || registration.PerThread.Value == null)
                    {
                        registration.PerThread.Value = Build(registration, type, name, context);
                    }

                    return registration.PerThread.Value;

                case LifetimeType.Externally:
                    lock (registration)
                    {
                        var alive = registration.Weak?.Target;
                        if (alive == null)
                        {
                            alive = Build(registration, type, name, context);
                            registration.Weak = new WeakReference(alive);
                        }

                        return alive;
                    }

                default:
                    return Build(registration, type, name, context);
            }
        }

        private object Build(Registration registration, Type type, string name, ResolveContext context)
        {
            if (registration?.Factory != null)
            {
                return registration.Factory.Create(this, context.Overrides);
            }

            var implementationType = registration?.Target ?? type;
            if (!context.EnterBuild(implementationType))
            {
                throw new ResolutionFailedException(type, name, $"circular dependency on {implementationType}.");
            }

            try
            {
                var (constructor, arguments) = registration?.Constructor != null
                    ? SelectInjectionConstructor(implementationType, registration.Constructor, context)
                    : SelectLongestConstructor(implementationType, context);

                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException exception)
            {
                throw new ResolutionFailedException(type, name, $"the constructor of {implementationType} threw.", exception.InnerException);
            }
            catch (ResolutionFailedException exception) when (exception.TypeRequested != type)
            {
                throw new ResolutionFailedException(type, name, $"a dependency of {implementationType} failed.", exception);
            }
            finally
            {
                context.LeaveBuild(implementationType);
            }
        }

        private (ConstructorInfo, object[]) SelectLongestConstructor(Type type, ResolveContext context)
        {
            var constructor = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(candidate => candidate.IsDefined(typeof(RegisterDependencyConstructorAttribute), false))
                .ThenByDescending(candidate => candidate.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
            {
                throw new ResolutionFailedException(type, null, "the type has no public constructor.");
            }

            var arguments = constructor.GetParameters()
                .Select(parameter => ResolveParameter(type, parameter, context))
                .ToArray();
            return (constructor, arguments);
        }

        private (ConstructorInfo, object[]) SelectInjectionConstructor(Type type, InjectionConstructor injection, ResolveContext context)
        {
            var values = injection.ParameterValues;
            foreach (var constructor in type.GetConstructors(BindingFlags.Public | BindingFlags.Instance))
            {
                var parameters = constructor.GetParameters();
                if (parameters.Length != values.Length || !parameters.Select((p, i) => Fits(p.ParameterType, values[i])).All(fits => fits))
                {
                    continue;
                }

                var arguments = new object[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    arguments[i] = values[i] is ResolvedParameter resolved
                        ? ResolveCore(resolved.ParameterType, resolved.Name, context)
                        : values[i];
                }

                return (constructor, arguments);
            }

            throw new ResolutionFailedException(type, null, "no public constructor takes the injected values.");
        }

        private static bool Fits(Type parameterType, object value)
        {
            return value is ResolvedParameter resolved
                ? parameterType.IsAssignableFrom(resolved.ParameterType)
                : value == null ? !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null : parameterType.IsInstanceOfType(value);
        }

        private object ResolveParameter(Type ownerType, ParameterInfo parameter, ResolveContext context)
        {
            foreach (var resolverOverride in context.Overrides)
            {
                if (resolverOverride != null && resolverOverride.TryGetOverride(ownerType, parameter.ParameterType, parameter.Name, out var value))
                {
                    return value;
                }
            }

            if (parameter.HasDefaultValue && FindRegistration(new RegistrationKey(parameter.ParameterType, null)) == null)
            {
                return parameter.DefaultValue;
            }

            return ResolveCore(parameter.ParameterType, null, context);
        }

        private static bool IsBuildable(Type type)
        {
            return type.IsClass && !type.IsAbstract && !type.ContainsGenericParameters && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type);
        }

        private object MakeDeferred(string factoryMethod, Type resultType, string name, ResolveContext context)
        {
            return typeof(UnityContainer).GetMethod(factoryMethod, BindingFlags.NonPublic | BindingFlags.Instance)
                .MakeGenericMethod(resultType)
                .Invoke(this, new object[] { name, context.Overrides });
        }

        private Delegate MakeFunc(Type funcType, string name, ResolverOverride[] overrides)
        {
            var types = funcType.GetGenericArguments();
            var parameters = types[..^1].Select(parameterType => Expression.Parameter(parameterType)).ToArray();
            var resolve = Expression.Call(Expression.Constant(this), ((Func<Type, string, ResolverOverride[], Type[], object[], object>)ResolveWithArguments).Method,
                Expression.Constant(types[^1]), Expression.Constant(name, typeof(string)), Expression.Constant(overrides), Expression.Constant(types),
                Expression.NewArrayInit(typeof(object), parameters.Select(parameter => Expression.Convert(parameter, typeof(object)))));
            return Expression.Lambda(funcType, Expression.Convert(resolve, types[^1]), parameters).Compile();
        }

        private object ResolveWithArguments(Type type, string name, ResolverOverride[] overrides, Type[] argumentTypes, object[] arguments)
        {
            return Resolve(type, name, arguments.Select((argument, i) => (ResolverOverride)new DependencyOverride(argumentTypes[i], argument)).Concat(overrides).ToArray());
        }

        private Lazy<T> MakeLazy<T>(string name, ResolverOverride[] overrides) => new Lazy<T>(() => (T)Resolve(typeof(T), name, overrides));

        #endregion

        #region Disposal

        public void Dispose()
        {
            IDisposable[] owned;
            lock (_sync)
            {
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;
                owned = _ownedDisposables.ToArray();
                _ownedDisposables.Clear();
                _registrations.Clear();
                _targets.Clear();
                _hierarchicalInstances.Clear();
            }

            // Disposed in the reverse order of creation, so dependents go before their dependencies.
            foreach (var disposable in owned.Reverse())
            {
                disposable.Dispose();
            }
        }

        private void Own(object instance)
        {
            if (instance is IDisposable disposable && !ReferenceEquals(instance, this))
            {
                lock (_sync)
                {
                    _ownedDisposables.Add(disposable);
                }
            }
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(nameof(UnityContainer));
            }
        }

        #endregion

        #region Nested types

        private enum RegistrationKind
        {
            Type,
            Instance,
            Map
        }

        private readonly struct RegistrationKey : IEquatable<RegistrationKey>
        {
            public RegistrationKey(Type type, string name)
            {
                Type = type;
                Name = name ?? string.Empty;
            }

            public Type Type { get; }

            public string Name { get; }

            public bool Equals(RegistrationKey other) => Type == other.Type && Name == other.Name;

            public override bool Equals(object obj) => obj is RegistrationKey other && Equals(other);

            public override int GetHashCode() => (Type.GetHashCode() * 397) ^ Name.GetHashCode();
        }

        private sealed class Registration
        {
            private Dictionary<Type, Registration> _closed;

            public Registration(RegistrationKind kind, Type target, LifetimeType lifetime)
            {
                Kind = kind;
                Target = target;
                Lifetime = lifetime;
            }

            public RegistrationKind Kind { get; }

            public Type Target { get; }

            public LifetimeType Lifetime { get; }

            public InjectionFactory Factory { get; init; }

            public InjectionConstructor Constructor { get; init; }

            public object Instance { get; init; }

            public object Value { get; set; }

            public bool HasValue { get; set; }

            public UnityContainer Owner { get; set; }

            public WeakReference Weak { get; set; }

            public ThreadLocal<object> PerThread { get; set; }

            /// <summary>
            /// The registration of an open generic, closed over the requested type arguments. One
            /// closed registration is kept per type, so its lifetime holds across resolves.
            /// </summary>
            public Registration Close(Type[] typeArguments)
            {
                lock (this)
                {
                    _closed ??= new Dictionary<Type, Registration>();
                    var target = Target.IsGenericTypeDefinition ? Target.MakeGenericType(typeArguments) : Target;
                    if (!_closed.TryGetValue(target, out var closed))
                    {
                        closed = new Registration(Kind, target, Lifetime) { Factory = Factory, Constructor = Constructor, Owner = Owner };
                        _closed[target] = closed;
                    }

                    return closed;
                }
            }
        }

        /// <summary>
        /// State of one Resolve call: its overrides, its PerResolve instances and the types being
        /// built, to catch cycles.
        /// </summary>
        private sealed class ResolveContext
        {
            private readonly HashSet<Type> _building = new HashSet<Type>();

            public ResolveContext(UnityContainer requester, ResolverOverride[] overrides)
            {
                Requester = requester;
                Overrides = overrides;
            }

            public UnityContainer Requester { get; }

            public ResolverOverride[] Overrides { get; }

            public Dictionary<Registration, object> PerResolveInstances { get; } = new Dictionary<Registration, object>();

            public bool EnterBuild(Type type) => _building.Add(type);

            public void LeaveBuild(Type type) => _building.Remove(type);
        }

        #endregion
    }
}
