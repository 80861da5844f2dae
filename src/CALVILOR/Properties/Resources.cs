/*
 * Reads the icon and key code text embedded in the assembly by their bare resource names; each
 * property read opens a new stream and builds a new value.
 */
using System.Drawing;
using System.IO;

namespace BRADEVAN.Properties
{
    /// <summary>
    /// The icon and key code list embedded in the program.
    /// </summary>
    internal static class Resources
    {
        internal static Icon CALVILOR => new Icon(Resource("CALVILOR.ico"));

        internal static string KeyCodes
        {
            get
            {
                // Disposing the reader also closes the resource stream.
                using (var reader = new StreamReader(Resource("KeyCodes.txt")))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Stream Resource(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream(name);
        }
    }
}
