namespace NorveVia.UI.Core.Serialization;

using System;
using System.Text;

/// <summary>
/// Serializer of objects to XML.
/// </summary>
public interface IStructSerializer
{
    /// <summary>
    /// Serializes object to a XML string.
    /// </summary>
    /// <typeparam name="T">Type of object.</typeparam>
    /// <param name="data">Serialized object.</param>
    /// <returns>Serialized string.</returns>
    string Serialize<T>(T data);

    /// <summary>
    /// Serializes object to a binary. It is correct way to serialize a string with a non-utf8 encoding.
    /// </summary>
    /// <typeparam name="T">Type of object.</typeparam>
    /// <param name="data">Serialized object.</param>
    /// <param name="encoding">Encoding.</param>
    /// <returns>Serialized data.</returns>
    byte[] Serialize<T>(T data, Encoding encoding);

    /// <summary>
    /// Serializes object to a XML string.
    /// </summary>
    /// <param name="data">Serialized object.</param>
    /// <param name="expectedType">Type of object.</param>
    /// <returns>Serialized string.</returns>
    string Serialize(object data, Type expectedType);

    /// <summary>
    /// Serializes object to a binary. It is correct way to serialize a string with a non-utf8 encoding.
    /// </summary>
    /// <param name="data">Serialized object.</param>
    /// <param name="expectedType">Type of object.</param>
    /// <param name="encoding">Encoding.</param>
    /// <returns>Serialized data.</returns>
    byte[] Serialize(object data, Type expectedType, Encoding encoding);
}
