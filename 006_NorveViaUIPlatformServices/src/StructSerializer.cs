/*
 * Turns a few native ask-action types and balloon statistics into XML-like text by reading their
 * public members with reflection, and hands every other type to the base serializer. A static map
 * picks a helper by the generic argument, and each helper calls SerializeCore, which writes each
 * public instance field and then each public property as a tag. Simple members print their value
 * inside the tag, class members recurse using the member's declared type, and a null class member
 * prints "null".
 */
namespace NorveVia.UI.Platform.Services
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Text;
	using NorveVia.Platform.NativeInterop.Structs;
	using NorveVia.UI.Core.Serialization;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Platform.Services.Statistics;

	/// <summary> StructSerializer extension class which allows to serialize some types in different from base mode way. </summary>
	public sealed partial class StructSerializer : StructSerializerBase
	{
		/// <summary>
		/// Keys are matched against typeof(T), the compile-time type argument, so a mapped instance
		/// passed as object or as a base type goes to base.Serialize instead.
		/// </summary>
		private static readonly Dictionary<Type, Func<object, string>> TypeToSerializationActionMapping =
			new()
			{
				{ typeof(AskObjectAction), o => SerializationHelper.Serialize((AskObjectAction)o) },
				{ typeof(HipsAskObjectAction), o => SerializationHelper.Serialize((HipsAskObjectAction)o) },
				{ typeof(AskGuiAction), o => SerializationHelper.Serialize((AskGuiAction)o) },
				{ typeof(SslCertificateAskAction), o => SerializationHelper.Serialize((SslCertificateAskAction)o) },
				{ typeof(PatchManagementUpdatesFoundAskAction), o => SerializationHelper.Serialize((PatchManagementUpdatesFoundAskAction)o) },
				{ typeof(BalloonNotificationStatistics), o => SerializationHelper.Serialize((BalloonNotificationStatistics)o) }
			};

		/// <inheritdoc />
		public override string Serialize<T>(T target)
		{
			return TypeToSerializationActionMapping.ContainsKey(typeof(T))
				? TypeToSerializationActionMapping[typeof(T)].Invoke(target)
				: base.Serialize(target);
		}

		private static partial class SerializationHelper
		{
			public static string Serialize(AskObjectAction askObjectAction)
			{
				Guard.ArgumentIsNotNull(askObjectAction);
				return SerializeCore(askObjectAction);
			}

			/// <summary>
			/// The member tags are wrapped in a single BalloonData element, so the result has one
			/// root tag, unlike the other helpers.
			/// </summary>
			public static string Serialize(BalloonNotificationStatistics balloonNotificationStatistics)
			{
				return $"<BalloonData>{SerializeCore(balloonNotificationStatistics)}</BalloonData>";
			}

			public static string Serialize(SslCertificateAskAction sslCertificateAskAction)
			{
				Guard.ArgumentIsNotNull(sslCertificateAskAction);
				return SerializeCore(sslCertificateAskAction);
			}

			public static string Serialize(AskGuiAction askGuiAction)
			{
				Guard.ArgumentIsNotNull(askGuiAction);
				return SerializeCore(askGuiAction);
			}

			public static string Serialize(HipsAskObjectAction hipsAskObjectAction)
			{
				Guard.ArgumentIsNotNull(hipsAskObjectAction);
				return SerializeCore(hipsAskObjectAction);
			}

			private static bool IsCustomValueType(Type type)
			{
				return type.IsValueType
				       && !type.IsPrimitive
				       && type.Namespace is not null
				       && !type.Namespace.StartsWith("System.", StringComparison.Ordinal)
				       && !type.IsEnum;
			}

			/// <summary>
			/// declaredType is needed for recursion: SerializeValue passes the member value as
			/// object, so without it typeof(T) would be object and no members would be found.
			/// </summary>
			private static string SerializeCore<T>(T t, Type declaredType = null)
			{
				var sb = new StringBuilder();
				var type = declaredType ?? typeof(T);
				var fieldInfoList = type.GetFields(BindingFlags.Instance | BindingFlags.Public);

				foreach (var field in fieldInfoList)
				{
					// The value is read through a delegate so that SerializeValue can read it only
					// for the member kinds it writes.
					sb.Append(SerializeValue(field.FieldType, () => field.GetValue(t), field.Name));
				}

				var propertyInfoList = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

				foreach (var property in propertyInfoList)
				{
					sb.Append(SerializeValue(property.PropertyType, () => property.GetValue(t, null), property.Name));
				}

				return sb.ToString();
			}

			private static string SerializeValue(Type fieldType, Func<object?> fieldValue, string fieldName)
			{
				// Primitives, strings, enums and all value types are written through string
				// interpolation, which uses the current culture. For example, a field Count = 3
				// gives <Count>3</Count>, and a null string Name gives <Name></Name>.
				if (!(!fieldType.IsPrimitive && fieldType != typeof(string) && !fieldType.IsEnum) || fieldType.IsValueType)
				{
					return $"<{fieldName}>{fieldValue.Invoke()}</{fieldName}>";
				}

				// Only reference types other than string reach this point, so this drops non-class
				// types such as interfaces and writes no tag for them.
				if (!IsCustomValueType(fieldType) && !fieldType.IsClass)
				{
					return string.Empty;
				}

				var fieldClass = fieldValue();

				// A null class member Owner gives <Owner>null</Owner>; otherwise its own members
				// are nested inside the tag.
				return $"<{fieldName}>{(fieldClass == null ? "null" : SerializeCore(fieldClass, fieldType))}</{fieldName}>";
			}
		}
	}
}
