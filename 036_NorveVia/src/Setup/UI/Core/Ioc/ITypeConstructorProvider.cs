/*
 * Describes a source of a type's constructors, each paired with its parameter list, for code that
 * must choose a constructor and match its parameters.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NorveVia.Setup.UI.Core.Ioc
{
    internal interface ITypeConstructorProvider
    {
        IEnumerable<TypeConstructorInfo> GetConstructors(Type type);
    }

    internal struct TypeConstructorInfo
    {
        public readonly ConstructorInfo Constructor;
        public readonly ParameterInfo[] Parameters;

        public TypeConstructorInfo(ConstructorInfo constructorInfo)
        {
            Constructor = constructorInfo;
            // Read once here and kept in the field, so later reads reuse this array.
            Parameters = constructorInfo.GetParameters();
        }
    }
}
