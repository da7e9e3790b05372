/*
 * Opens Windows Explorer with a chosen file selected, taking a path string, a FileInfo, or a
 * folder and a file name; the first two return their input.
 */
using System.IO;

namespace DORVOLIO.Restaurant
{
    public static class FileExtensions
    {
        public static string Locatefile(this string filePath)
        {
            Locatefile(new FileInfo(filePath));
            return filePath;

        }

        public static FileInfo Locatefile(this FileInfo file)
        {
            // Dispose releases the Process handle at once and does not wait for Explorer.
            System.Diagnostics.Process.Start("Explorer", "/select," + file.FullName)?.Dispose();
            return file;

        }
        public static void 浏览(string FilePath, string FileName)
        {
            // Folder and name are joined with a backslash, so FilePath should not end with one.
            System.Diagnostics.Process.Start("Explorer", "/select," + FilePath + "\\" + FileName)?.Dispose();

        }

    }


}
