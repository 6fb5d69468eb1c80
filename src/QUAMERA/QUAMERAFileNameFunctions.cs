using System;
using System.IO;

namespace QUAMERA
{
    public static class QUAMERAFileNameFunctions
    {
        // The program's folder: Application.StartupPath, which is also the folder of a host that loads it.
        public static string AddToApplicationPath(string name)
        {
            return Concat(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        // A part may end with either separator: dirIn ends with '\'.
        public static string Concat(string a, string b)
        {
            return Path.Combine(a.Length > 1 ? a.TrimEnd('\\', '/') : a, b);
        }

        public static string Concat(string a, string b, string c)
        {
            return Concat(Concat(a, b), c);
        }

        public static string ReplaceFileName(string pathFileName, string newFileName)
        {
            return Concat(Path.GetDirectoryName(pathFileName), newFileName);
        }
    }
}
