using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kis.UI.Chat.Common.Services
{
    /// <summary>
    /// Resolves a chat message through the container with the dependencies handed to With. The
    /// dependencies go to the message's own constructor only, unless OverrideDependenciesOnAllTypes
    /// hands them to the whole object graph that the message pulls in.
    /// </summary>
    public class Builder<TMessageItem> where TMessageItem : MessageItem
    {
        private readonly IUnityContainer _container;
        private readonly Dictionary<Type, object> _dependencies = new Dictionary<Type, object>();
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private bool _onAllTypes;

        public Builder(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, nameof(container));
        }

        /// <summary>
        /// The dependency is keyed by TDependency, the static type of the argument; a later call for
        /// the same type replaces it.
        /// </summary>
        public Builder<TMessageItem> With<TDependency>(TDependency dependency)
        {
            _dependencies[typeof(TDependency)] = dependency;
            return this;
        }

        /// <summary>
        /// The value goes to the constructor parameter of that name, whatever its type.
        /// </summary>
        public Builder<TMessageItem> With(string parameterName, object value)
        {
            _parameters[parameterName] = value;
            return this;
        }

        public Builder<TMessageItem> OverrideDependenciesOnAllTypes()
        {
            _onAllTypes = true;
            return this;
        }

        public TMessageItem Build()
        {
            var overrides = _dependencies
                .Select(d => (ResolverOverride)new DependencyOverride(d.Key, d.Value))
                .Concat(_parameters.Select(p => new ParameterOverride(p.Key, p.Value)))
                .Select(o => _onAllTypes ? o : o.OnType<TMessageItem>())
                .ToArray();
            return _container.Resolve<TMessageItem>(overrides);
        }

        public static implicit operator TMessageItem(Builder<TMessageItem> builder) => builder.Build();
    }

    /// <summary>
    /// Hands out a builder over the chat's container for each message.
    /// </summary>
    public sealed class MessageBuilder : IMessageBuilder
    {
        private readonly IUnityContainer _container;

        public MessageBuilder(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, nameof(container));
        }

        public Builder<TMessageItem> BuildMessage<TMessageItem>() where TMessageItem : MessageItem
            => new Builder<TMessageItem>(_container);
    }
}
