/*
 * Thin wrappers over System.IO that copy, move and list files and open a folder in the desktop's
 * file viewer. copy and move create the destination folder first.
 */
using System.Diagnostics;
using System.IO;

namespace QUAMERA
{
    public static class QUAMERAFileFunctions
    {
        public static void copy(string src, string dest)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            // copy overwrites an existing destination. move, below, does not: File.Move throws if
            // the destination already exists.
            File.Copy(src, dest, true);
        }

        public static void move(string src, string dest)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            File.Move(src, dest);
        }

        public static string[] getFilesOfDir(string dir, string mask, bool recursive)
        {
            return Directory.GetFiles(dir, mask, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }

        // Opens the folder with the desktop's own opener: Explorer on Windows, else xdg-open.
        public static void openDirectory(string dir)
        {
            if (Path.DirectorySeparatorChar == '\\') Process.Start(dir);
            else Process.Start("xdg-open", "\"" + dir.Replace('\\', '/') + "\"");
        }
    }
}
