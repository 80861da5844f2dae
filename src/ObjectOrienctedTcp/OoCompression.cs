using System;
using System.IO;
using System.IO.Compression;

namespace ObjectOrienctedTcp
{
    /// <summary>
    /// Wraps GZipStream in overloads over file paths, byte arrays and streams; output of any
    /// Compress overload is gzip data that any Decompress overload reads back.
    /// </summary>
    class Compression
    {
        #region Compress

        /// <summary>
        /// Compress a file
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="destinationPath">The destination path.</param>
        public static void Compress(string sourcePath, string destinationPath)
        {
            // Disposing the GZipStream also disposes the destination FileStream it wraps, which
            // writes the gzip trailer and closes the file. FileMode.Create truncates an existing
            // destination.
            using (FileStream originalFileStream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
            using (GZipStream compressionStream = new GZipStream(new FileStream(destinationPath, FileMode.Create, FileAccess.Write), CompressionMode.Compress))
            {
                originalFileStream.CopyTo(compressionStream);
            }
        }

        /// <summary>
        /// Compress a file from a byte array to a file
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="destinationPath">The destination path.</param>
        public static void Compress(byte[] source, string destinationPath)
        {
            // Same disposal as above: the inner FileStream is flushed and closed through the
            // GZipStream.
            using (MemoryStream originalFileStream = new MemoryStream(source))
            using (GZipStream compressionStream = new GZipStream(new FileStream(destinationPath, FileMode.Create, FileAccess.Write), CompressionMode.Compress))
            {
                originalFileStream.CopyTo(compressionStream);
            }
        }

        /// <summary>
        /// Compress a file from a byte array, return a byte array
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] Compress(byte[] source)
        {
            using (MemoryStream originalFileStream = new MemoryStream(source))
            {
                MemoryStream compressed = new MemoryStream();
                GZipStream compressionStream = new GZipStream(compressed, CompressionMode.Compress);
                originalFileStream.CopyTo(compressionStream);

                // Close must precede ToArray: it flushes buffered data and the gzip trailer,
                // otherwise the returned bytes are truncated. It also closes compressed, yet
                // ToArray still works on a closed MemoryStream.
                compressionStream.Close();

                return compressed.ToArray();
            }
        }

        /// <summary>
        /// Compress a file to a file
        /// </summary>
        /// <param name="source">You can use MemoryStream as well.</param>
        /// <param name="destinationPath">The destination path.</param>
        public static void Compress(Stream source, string destinationPath)
        {
            using (GZipStream compressionStream = new GZipStream(new FileStream(destinationPath, FileMode.Create, FileAccess.Write), CompressionMode.Compress))
            {
                // Copies from the current position without rewinding; source stays open and
                // belongs to the caller.
                source.CopyTo(compressionStream);
            }
        }

        /// <summary>
        /// Compress a file to a byte array
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] Compress(Stream source)
        {
            // Rewinds so the whole stream is compressed regardless of position; a non-seekable
            // source throws NotSupportedException here.
            source.Seek(0, SeekOrigin.Begin);

            MemoryStream compressedStream = new MemoryStream();
            using (GZipStream compressionStream = new GZipStream(compressedStream, CompressionMode.Compress))
            {
                source.CopyTo(compressionStream);
                // Closing inside the using flushes before ToArray; the Dispose at block end is
                // then a no-op.
                compressionStream.Close();

                return compressedStream.ToArray();
            }

        }

        #endregion

        #region Decompress

        /// <summary>
        /// Decompress a file
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="destinationPath">The destination path.</param>
        public static void Decompress(string sourcePath, string destinationPath)
        {
            // Invalid gzip data throws InvalidDataException during the copy, leaving a partially
            // written destination file.
            using (FileStream originalFileStream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
            using (FileStream decompressedFileStream = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
            using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
            {
                decompressionStream.CopyTo(decompressedFileStream);

            }

        }

        /// <summary>
        /// Decompress a file from byte[] to a file
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="destinationPath">The destination path.</param>
        public static void Decompress(byte[] source, string destinationPath)
        {
            using (MemoryStream originalFileStream = new MemoryStream(source))
            using (FileStream decompressedFileStream = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
            using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
            {
                decompressionStream.CopyTo(decompressedFileStream);
            }

        }

        /// <summary>
        /// Decompress a file from a byte[] to a byte[]
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] source)
        {
            using (MemoryStream originalFileStream = new MemoryStream(source))
            using (MemoryStream decompressedStream = new MemoryStream())
            {
                GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress);
                decompressionStream.CopyTo(decompressedStream);

                decompressionStream.Close();

                return decompressedStream.ToArray();
            }
        }

        /// <summary>
        /// Decompress a file to byte[]
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] Decompress(Stream source)
        {
            using (MemoryStream decompressedStream = new MemoryStream())
            {
                // Closing this GZipStream also closes the caller's source stream; reading starts
                // at its current position.
                GZipStream decompressionStream = new GZipStream(source, CompressionMode.Decompress);
                decompressionStream.CopyTo(decompressedStream);
                decompressionStream.Close();

                return decompressedStream.ToArray();
            }
        }

        #endregion
    }
}
