using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Runtime.Serialization;
namespace ObjectOrienctedTcp
{
/// <summary>
/// Binary serialization helpers. Every read passes its knownTypes to a KnownTypesBinder before
/// deserializing. Compressed data must be read by UncompressAndDeserialize, and plain data by
/// Deserialize.
/// </summary>
internal static class Extensions
{
    /// <summary>
    ///     Determines whether an object is serializable.
    /// </summary>
    /// <param name="obj"> The object. </param>
    /// <returns>
    ///     <c>true</c> if the object can be serialized;  otherwise, <c>false</c>.
    /// </returns>
    public static bool IsSerializable(this object obj)
    {
        // ISerializable counts even without the attribute.
        if (obj is ISerializable) { return true; }

        // obj must not be null: GetType would throw.
        return Attribute.IsDefined(obj.GetType(), typeof(SerializableAttribute));
    }

    /// <summary>
    /// Serializes and compresses to a file.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="filePath">The file path.</param>
    public static void SerializeAndCompressToFile(this object item, string filePath)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();

        // Serializing into memory before the file is opened means a failed Serialize leaves any
        // existing file untouched.
        formatter.Serialize(stream, item);

        using (FileStream s = new FileStream(filePath, FileMode.Create, FileAccess.Write))
        {
            byte[] bytes = Compression.Compress(stream);
            s.Write(bytes, 0, bytes.Length);
            s.Close();
        }
        stream.Close();
    }

    /// <summary>
    /// Serializes and compress to byte[].
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns></returns>
    public static byte[] SerializeAndCompress(this object item)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();

        formatter.Serialize(stream, item);

        byte[] bytes = Compression.Compress(stream);
        stream.Close();

        return bytes;
    }

    /// <summary>
    ///     Serializes an object to a byte array.
    /// </summary>
    /// <param name="item"> The object to serialize. </param>
    /// <returns> The serialized object. </returns>
    public static byte[] Serialize(this object item)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();

        formatter.Serialize(stream, item);

        // ToArray copies the whole buffer whatever the Position.
        byte[] bytes = stream.ToArray();
        stream.Close();

        return bytes;
    }

    /// <summary>
    /// Uncompress and deserialize in to object.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="knownTypes">The types that may be built beside plain values, and lists and arrays of them.</param>
    /// <returns></returns>
    public static object UncompressAndDeserialize(this byte[] item, ICollection<Type> knownTypes)
    {
        MemoryStream memoryStream = new MemoryStream(item);
        // The data is fully decompressed into memory before deserializing.
        MemoryStream uncompressedGzStream = new MemoryStream(Compression.Decompress(memoryStream));
        memoryStream.Close();

        BinaryFormatter formatter = new BinaryFormatter();
        // The binder must be set before Deserialize to limit which types are built.
        formatter.Binder = new KnownTypesBinder(knownTypes);
        return formatter.Deserialize(uncompressedGzStream);
    }

    /// <summary>
    /// Uncompress and deserialize to object.
    /// </summary>
    /// <param name="stream">The stream.</param>
    /// <param name="knownTypes">The types that may be built beside plain values, and lists and arrays of them.</param>
    /// <returns></returns>
    public static object UncompressAndDeserialize(this Stream stream, ICollection<Type> knownTypes)
    {
        MemoryStream uncompressedGzStream = new MemoryStream(Compression.Decompress(stream));
        // Closes the caller's stream, so it can't be reused afterwards.
        stream.Close();
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Binder = new KnownTypesBinder(knownTypes);
        object o = formatter.Deserialize(uncompressedGzStream);
        uncompressedGzStream.Close();

        return o;
    }

    /// <summary>
    ///     Deserializes an object from a byte array.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <param name="knownTypes">The types that may be built beside plain values, and lists and arrays of them.</param>
    /// <returns>
    ///     The deserialized object.
    /// </returns>
    public static object Deserialize(this byte[] item, ICollection<Type> knownTypes)
    {
        MemoryStream stream = new MemoryStream(item);
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Binder = new KnownTypesBinder(knownTypes);
        return formatter.Deserialize(stream);
    }

    /// <summary>
    /// Deserializes an item from a stream.
    /// </summary>
    /// <param name="stream">The stream.</param>
    /// <param name="knownTypes">The types that may be built beside plain values, and lists and arrays of them.</param>
    /// <returns></returns>
    public static object Deserialize(this Stream stream, ICollection<Type> knownTypes)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Binder = new KnownTypesBinder(knownTypes);
        object o = formatter.Deserialize(stream);
        // Closes the caller's stream, unlike the byte[] overload, which has its own stream.
        stream.Close();

        return o;
    }

}
}
