/*
 * Identifies a container registration by service type and name; ModuleLoader uses it to detect
 * overrides and conflicts between modules. Equality and hashing use both parts, so an unnamed key
 * and a named key for the same type are different keys.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.IoC.Modularity.Descriptors
{
    /// <summary>
    /// Generic registration key.
    /// </summary>
    public readonly struct RegistrationKey : IEquatable<RegistrationKey>
    {
        /// <param name="serviceType">Unity container key service type.</param>
        public RegistrationKey(Type serviceType) : this(serviceType, string.Empty)
        {
        }

        /// <param name="serviceType">Unity container key service type.</param>
        /// <param name="name">Unity container key name.</param>
        public RegistrationKey(Type serviceType, string name)
        {
            ServiceType = Guard.EnsureArgumentIsNotNull(serviceType);
            // Unnamed keys store the empty string rather than null, so Name can be compared and
            // hashed directly.
            Name = Guard.EnsureArgumentIsNotNull(name);
        }

        public Type ServiceType { get; }
        public string Name { get; }

        public static bool operator ==(RegistrationKey left, RegistrationKey right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(RegistrationKey left, RegistrationKey right)
        {
            return !left.Equals(right);
        }

        public bool Equals(RegistrationKey registrationKey)
        {
            // Types are compared by identity, and names are compared ordinally and
            // case-sensitively, unlike the case-insensitive assembly names in ModuleLoader.
            return (registrationKey.ServiceType == ServiceType) && (registrationKey.Name == Name);
        }

        public override bool Equals(object obj)
        {
            return (obj is RegistrationKey) && Equals((RegistrationKey)obj);
        }

        public override int GetHashCode()
        {
            // Equal keys give equal hashes because the hash uses the same two members that Equals
            // compares.
            return (ServiceType.GetHashCode() * 397) ^ Name.GetHashCode();
        }

        public override string ToString()
        {
            // For example, an unnamed key for IDisposable prints "ServiceType=System.IDisposable",
            // and a view key prints "ServiceType=System.Object Name=" followed by the view's full
            // name.
            return (Name.Length == 0) ? $"{nameof(ServiceType)}={ServiceType.FullName}" : $"{nameof(ServiceType)}={ServiceType.FullName} {nameof(Name)}={Name}";
        }
    }
}
