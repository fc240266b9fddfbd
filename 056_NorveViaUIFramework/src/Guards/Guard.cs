using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Guards.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Framework.Guards
{
    /// <summary>
    /// Checks of arguments, states and assumptions.
    /// <list type="bullet">
    /// <item>Argument* and Ensure* checks throw on failure (Ensure* return the checked value).</item>
    /// <item>Assert, Fail and the Is* checks only report: they trace the failure, raise
    /// <see cref="GuardFailed"/> and let the caller go on.</item>
    /// </list>
    /// Every failure raises <see cref="GuardFailed"/> before anything is thrown.
    /// </summary>
    public static class Guard
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("Guard");

        /// <summary>
        /// Raised on every failed check, with the exception that describes it.
        /// </summary>
        public static event EventHandler<GuardFailedEventArgs> GuardFailed;

        #region Arguments: null

        public static T ArgumentIsNotNull<T>(T obj, string message = null, string paramName = null,
            string parameterName = null, string argumentName = null, string optionalArgumentName = null, string label = null)
        {
            if (obj == null)
            {
                throw Failed(new ArgumentNullException(paramName ?? parameterName ?? argumentName ?? optionalArgumentName ?? label, message ?? "Argument is null."));
            }

            return obj;
        }

        /// <summary>
        /// Form of <see cref="ArgumentIsNotNull{T}(T, string, string, string, string, string)"/> whose
        /// second argument is named expression.
        /// </summary>
        public static T ArgumentIsNotNull<T>(T value, object expression, string name)
            => ArgumentIsNotNull(value, expression as string, name);

        /// <summary>
        /// Form of <see cref="ArgumentIsNotNull{T}(T, string, string, string, string, string)"/> with the
        /// parameter name as second argument.
        /// </summary>
        public static object ArgumentIsNotNull(object value, string name)
            => ArgumentIsNotNull<object>(value, null, name);

        public static T EnsureArgumentIsNotNull<T>(T obj, string message = null, string paramName = null,
            string parameterName = null, string argumentName = null, string optionalArgumentName = null)
            => ArgumentIsNotNull(obj, message, paramName, parameterName, argumentName, optionalArgumentName);

        /// <inheritdoc cref="ArgumentIsNotNull{T}(T, object, string)"/>
        public static T EnsureArgumentIsNotNull<T>(T value, object expression, string name)
            => ArgumentIsNotNull(value, expression as string, name);

        public static void ArgumentIsNull(object obj, string message = null, string paramName = null)
        {
            if (obj != null)
            {
                throw Failed(new ArgumentException(message ?? "Argument must be null.", paramName));
            }
        }

        #endregion

        #region Arguments: strings, collections and values

        public static void ArgumentIsNotNullOrEmpty(string value, string message = null, string paramName = null, string instanceNameMessage = null)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw Failed(value == null
                    ? new ArgumentNullException(paramName, message ?? instanceNameMessage ?? "Argument is null.")
                    : new ArgumentException(message ?? instanceNameMessage ?? "Argument is empty.", paramName));
            }
        }

        public static string EnsureArgumentIsNotNullOrEmpty(string value, string message = null, string paramName = null)
        {
            ArgumentIsNotNullOrEmpty(value, message, paramName);
            return value;
        }

        public static void ArgumentIsNotNullOrWhiteSpace(string value, string message = null, string paramName = null)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw Failed(value == null
                    ? new ArgumentNullException(paramName, message ?? "Argument is null.")
                    : new ArgumentException(message ?? "Argument is empty or white space.", paramName));
            }
        }

        public static string EnsureArgumentIsNotNullOrWhiteSpace(string value, string message = null, string paramName = null)
        {
            ArgumentIsNotNullOrWhiteSpace(value, message, paramName);
            return value;
        }

        public static void ArgumentCollectionIsNotNullOrEmpty(IEnumerable collection, string message = null, string paramName = null)
        {
            if (collection == null)
            {
                throw Failed(new ArgumentNullException(paramName, message ?? "Collection is null."));
            }

            if (!collection.Cast<object>().Any())
            {
                throw Failed(new ArgumentException(message ?? "Collection is empty.", paramName));
            }
        }

        public static TCollection EnsureArgumentCollectionIsNotNullOrEmpty<TCollection>(TCollection collection, string message = null, string paramName = null)
            where TCollection : IEnumerable
        {
            ArgumentCollectionIsNotNullOrEmpty(collection, message, paramName);
            return collection;
        }

        public static void ArgumentIsNotEmptyGuid(Guid value, string message = null, string paramName = null)
        {
            if (value == Guid.Empty)
            {
                throw Failed(new ArgumentException(message ?? "Guid is empty.", paramName));
            }
        }

        /// <summary>
        /// A value is valid when it is a declared member or, for a [Flags] enum, a combination of
        /// declared members.
        /// </summary>
        public static void ArgumentIsValidEnum<TEnum>(TEnum value, string message = null, string paramName = null) where TEnum : struct, Enum
        {
            if (Enum.IsDefined(typeof(TEnum), value))
            {
                return;
            }

            if (typeof(TEnum).IsDefined(typeof(FlagsAttribute), false))
            {
                ulong bits = Convert.ToUInt64(value, System.Globalization.CultureInfo.InvariantCulture);
                ulong known = Enum.GetValues(typeof(TEnum)).Cast<object>()
                    .Aggregate(0UL, (all, member) => all | Convert.ToUInt64(member, System.Globalization.CultureInfo.InvariantCulture));
                if ((bits & ~known) == 0)
                {
                    return;
                }
            }

            throw Failed(new ArgumentOutOfRangeException(paramName, value, message ?? $"Value is not a member of {typeof(TEnum).Name}."));
        }

        public static void Argument(bool condition, string message = null, string paramName = null, string argumentName = null, string trueCondition = null)
        {
            if (!condition)
            {
                throw Failed(new ArgumentException(message ?? trueCondition ?? "Argument check failed.", paramName ?? argumentName));
            }
        }

        #endregion

        #region Arguments: types

        public static void ArgumentIsInstanceOfType<T>(object obj, string message = null, string paramName = null)
        {
            EnsureArgumentIsInstanceOfType<T>(obj, message, paramName);
        }

        public static T EnsureArgumentIsInstanceOfType<T>(object obj, string message = null, string paramName = null, string parameterName = null)
        {
            paramName ??= parameterName;
            if (obj is T result)
            {
                return result;
            }

            throw Failed(obj == null
                ? new ArgumentNullException(paramName, message ?? $"Argument is null, {typeof(T)} expected.")
                : new ArgumentException(message ?? $"Argument is {obj.GetType()}, {typeof(T)} expected.", paramName));
        }

        #endregion

        #region Ensure

        public static T EnsureIsNotNull<T>(T obj, string message = null, string propertyName = null)
        {
            if (obj == null)
            {
                throw Failed(new GuardException(message ?? (propertyName != null ? $"{propertyName} is null." : "Value is null.")));
            }

            return obj;
        }

        /// <summary>
        /// Returns the value of a nullable that must have one.
        /// </summary>
        public static T EnsureIsNotNull<T>(T? obj, string message = null, string propertyName = null) where T : struct
        {
            if (!obj.HasValue)
            {
                throw Failed(new GuardException(message ?? (propertyName != null ? $"{propertyName} is null." : "Value is null.")));
            }

            return obj.Value;
        }

        public static T EnsureIsInstanceOfType<T>(object obj, string message = null, string paramName = null, string propertyName = null)
        {
            paramName ??= propertyName;
            if (obj is T result)
            {
                return result;
            }

            string name = paramName != null ? paramName + " " : string.Empty;
            throw Failed(new GuardException(message ?? $"{name}is {obj?.GetType().ToString() ?? "null"}, {typeof(T)} expected."));
        }

        /// <summary>
        /// Returns the value when the predicate holds for it.
        /// </summary>
        public static T EnsureAssertion<T>(T value, Func<T, bool> predicate, string message = null)
        {
            if (!predicate(value))
            {
                throw Failed(new GuardException(message ?? $"Assertion failed for value {value}."));
            }

            return value;
        }

        #endregion

        #region Reporting checks

        public static bool Assert(bool condition, string message = null, string expression = null)
        {
            if (!condition)
            {
                Report(message ?? expression ?? "Assertion failed.");
            }

            return condition;
        }

        /// <summary>
        /// The interpolated message is built only when the condition fails.
        /// </summary>
        public static bool Assert(bool condition, [InterpolatedStringHandlerArgument("condition")] ref AssertInterpolatedStringHandler message)
        {
            if (!condition)
            {
                Report(message.ToStringAndClear());
            }

            return condition;
        }

        /// <summary>
        /// The message is built only when the condition fails.
        /// </summary>
        public static bool Assert(bool condition, Func<string> message)
        {
            if (!condition)
            {
                Report(message());
            }

            return condition;
        }

        public static void Fail(string message)
        {
            Report(message);
        }

        public static void Fail(string format, params object[] args)
        {
            Report(string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
        }

        public static bool IsNotNull<T>(T obj, string message = null, string paramName = null)
        {
            if (obj == null)
            {
                Report(message ?? (paramName != null ? $"{paramName} is null." : "Value is null."));
                return false;
            }

            return true;
        }

        public static bool IsNull(object obj, string message = null, string paramName = null)
        {
            if (obj != null)
            {
                Report(message ?? (paramName != null ? $"{paramName} is not null." : "Value is not null."));
                return false;
            }

            return true;
        }

        public static bool IsNotNullOrEmpty(string value, string message = null, string paramName = null)
        {
            if (string.IsNullOrEmpty(value))
            {
                Report(message ?? (paramName != null ? $"{paramName} is null or empty." : "Value is null or empty."));
                return false;
            }

            return true;
        }

        public static bool IsNotNullOrWhiteSpace(string value, string message = null, string paramName = null)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                Report(message ?? (paramName != null ? $"{paramName} is null or white space." : "Value is null or white space."));
                return false;
            }

            return true;
        }

        public static bool IsInstanceOfType<T>(object obj, string message = null, string paramName = null)
        {
            if (obj is T)
            {
                return true;
            }

            string name = paramName != null ? paramName + " " : string.Empty;
            Report(message ?? $"{name}is {obj?.GetType().ToString() ?? "null"}, {typeof(T)} expected.");
            return false;
        }

        /// <summary>
        /// Reports a call made off the thread of the application's dispatcher. Without an application
        /// there is no UI thread and nothing is reported.
        /// </summary>
        public static void AssertIsUiThread()
        {
            if (IsUiThread() == false)
            {
                Report("The call must be made on the UI thread.");
            }
        }

        public static void AssertIsNotUiThread()
        {
            if (IsUiThread() == true)
            {
                Report("The call must not be made on the UI thread.");
            }
        }

        private static bool? IsUiThread()
        {
            var dispatcher = System.Windows.Application.Current?.Dispatcher;
            return dispatcher?.CheckAccess();
        }

        #endregion

        private static void Report(string message)
        {
            Failed(new GuardException(message));
        }

        /// <summary>
        /// Traces the failure, tells the listeners, and hands the exception back for throwing.
        /// </summary>
        private static Exception Failed(Exception exception)
        {
            _tracer.TraceError($"Guard failed: {exception.GetType().Name}: {exception.Message}{Environment.NewLine}{Environment.StackTrace}");
            GuardFailed?.Invoke(null, new GuardFailedEventArgs(exception));
            return exception;
        }
    }
}
