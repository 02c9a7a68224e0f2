/*
 * Reports whether a file exists at a path, via File.Exists.
 */
using System.IO;

namespace ZalleDor
{
    class ApplicationPath
    {
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }
    }
}
