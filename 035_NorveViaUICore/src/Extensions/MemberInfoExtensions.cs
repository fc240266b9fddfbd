/*
 * Reads attributes of type T attached to a reflection member, asking reflection to include
 * inherited ones. GetAll collects them, optionally keeping only exact type matches. GetFirst
 * builds on GetAll, checks the count against its Options flags with Guard.Assert and returns the
 * first match or null. GetSingle, GetSingleOrDefault and Has differ only in which flags they set.
 */
using NorveVia.UI.Framework.Guards;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace NorveVia.UI.Core.Extensions {
    public static class MemberInfoExtensions {
        public static T[] GetAll<T>(this MemberInfo memberInfo, bool onlyExactlyAttrType = false)
            where T : Attribute {
            var attributes = memberInfo.GetCustomAttributes(typeof(T), true);
            if (attributes.Length == 0) {
                return [];
            }

            var resultCollection = (T[])attributes;

            // Attribute lookup also matches subclasses of T. With this flag set, an attribute
            // whose class derives from T is dropped, so only instances whose runtime type is
            // exactly T remain.
            if (onlyExactlyAttrType) {
                resultCollection = resultCollection.Where(attr => attr.GetType() == typeof(T)).ToArray();
            }

            return resultCollection;
        }

        public static T? GetSingleOrDefault<T>(this MemberInfo memberInfo, bool onlyExactlyAttrType = false)
            where T : Attribute {
            // Zero matches give null, because ThrowIfNoAttributes stays false, while two or more
            // matches fail the single-count check.
            return GetFirst<T>(memberInfo, new Options { OnlyExactlyAttrType = onlyExactlyAttrType, ThrowIfNotSingle = true });
        }

        [return: NotNull]
        public static T GetSingle<T>(this MemberInfo memberInfo, bool onlyExactlyAttrType = false)
            where T : Attribute {
            return GetFirst<T>(memberInfo, new Options { OnlyExactlyAttrType = onlyExactlyAttrType, ThrowIfNotSingle = true, ThrowIfNoAttributes = true })!;
        }

        public static bool Has<T>(this MemberInfo memberInfo, bool onlyExactlyAttrType = false)
            where T : Attribute {
            // Both checks are off here, so any number of matches is accepted.
            return GetFirst<T>(memberInfo, new Options { OnlyExactlyAttrType = onlyExactlyAttrType, ThrowIfNotSingle = false, ThrowIfNoAttributes = false }) is not null;
        }

        private static T? GetFirst<T>(MemberInfo memberInfo, Options options)
            where T : Attribute {
            var attributes = memberInfo.GetAll<T>(options.OnlyExactlyAttrType);

            Guard.Assert(!options.ThrowIfNoAttributes || attributes.Any(), $"No required attribute {typeof(T).Name}");
            Guard.Assert(!options.ThrowIfNotSingle || attributes.Count() <= 1, $"More than once attribute {typeof(T).Name}");

            return attributes.FirstOrDefault();
        }

        private class Options {
            public bool OnlyExactlyAttrType { get; init; }
            public bool ThrowIfNotSingle { get; init; }
            public bool ThrowIfNoAttributes { get; init; }
        }
    }
}
