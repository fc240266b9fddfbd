/*
 * Serializes objects to XML text, or to bytes in a caller-chosen encoding, with XmlSerializer.
 * Every path funnels into Serialize(object, Type), which subclasses may override. The base version
 * excludes IntPtr-typed properties of the expected type and reuses one serializer per type from a
 * static cache shared by all instances. When the serializer cannot be built, the type's full name
 * is returned in place of XML.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Serialization
{
    public abstract class StructSerializerBase : IStructSerializer
    {
        static private readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Statistics);

        static private readonly ConcurrentDictionary<Type, XmlSerializer> SerializerCache = new ConcurrentDictionary<Type, XmlSerializer>();

        public byte[] Serialize<T>(T data, Encoding encoding)
        {
            return encoding.GetBytes(Serialize(data));
        }

        public virtual string Serialize<T>(T target)
        {
            // typeof(T) is the compile-time type, so a derived object passed as its base type is
            // serialized against the base type.
            return Serialize(target, typeof(T));
        }

        public virtual byte[] Serialize(object data, Type expectedType, Encoding encoding)
        {
            return encoding.GetBytes(Serialize(data, expectedType));
        }

        public virtual string Serialize(object data, Type expectedType)
        {
            return SerializeToXmlStringWithXmlSerialization(data, expectedType);
        }

        private static string SerializeToXmlStringWithXmlSerialization(object target, Type type)
        {
            // Only the public properties of the top-level type are checked; IntPtr properties of
            // nested member types are not excluded.
            var ignoredPropertyTuples = type.GetProperties()
                .Where(p => p.PropertyType == typeof(IntPtr))
                .Select(property => Tuple.Create(property.DeclaringType, property.Name));

            return SerializeToXmlString(target, type, ignoredPropertyTuples);
        }

        private static string SerializeToXmlString(object target, Type type, IEnumerable<Tuple<Type, string>> ignoredProperties)
        {
            var exclude = new XmlAttributeOverrides();

            foreach (var tuple in ignoredProperties)
            {
                exclude.Add(tuple.Item1, tuple.Item2, new XmlAttributes { XmlIgnore = true });
            }

            XmlSerializer xmlSerializer;
            try
            {
                // The cache is keyed by type alone, so overrides built on later calls go unused
                // once a type is cached; a failed construction is not cached and is retried on the
                // next call.
                xmlSerializer = SerializerCache.GetOrAdd(type, t => new XmlSerializer(t, exclude));
            }
            catch (InvalidOperationException)
            {
                Tracer.TraceError($"{nameof(InvalidOperationException)} on serializing target = {target} of expected type = {type.FullName}");

                return type.FullName;
            }

            using (var writer = new StringWriter())
            using (var xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { Indent = false }))
            {
                xmlSerializer.Serialize(xmlWriter, target);
                return writer.ToString();
            }
        }
    }
}
