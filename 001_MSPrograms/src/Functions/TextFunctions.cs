using System.IO;

namespace MS.Functions
{
    /// <summary>
    /// Functions over text.
    /// </summary>
    public static class TextFunctions
    {
        /// <summary>
        /// The file name, with its extension, of a full path.
        /// </summary>
        public static string FileName(this string path) => Path.GetFileName(path);
    }
}
