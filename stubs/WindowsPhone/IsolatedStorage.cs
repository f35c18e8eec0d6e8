// Stand-in for the phone's isolated storage (System.IO.IsolatedStorage) over a plain folder; '/' and '\' name the same file.
// The folder is the setting PHONE_STORE_DIR, by default a folder under the user's data folder.
using System;
using System.IO;

namespace System.IO.IsolatedStorage
{
    public class IsolatedStorageException : Exception
    {
        public IsolatedStorageException(string message) : base(message) { }
    }

    public sealed class IsolatedStorageFile : IDisposable
    {
        /// <summary>
        /// Every store maps to this one folder, whichever application asks for it, whereas the
        /// phone keeps a separate isolated store for each application.
        /// </summary>
        internal static string Root
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("PHONE_STORE_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "TapTheFrogPhone");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static IsolatedStorageFile GetUserStoreForApplication() { return new IsolatedStorageFile(); }

        internal string Map(string path)
        {
            string rel = path.Replace('\\', '/').TrimStart('/');
            return Path.Combine(Root, rel);
        }

        public bool FileExists(string path) { return File.Exists(Map(path)); }
        public void CreateDirectory(string dir) { Directory.CreateDirectory(Map(dir)); }

        public void DeleteFile(string file)
        {
            if (!File.Exists(Map(file))) throw new IsolatedStorageException("Unable to delete file.");
            File.Delete(Map(file));
        }

        public void Dispose() { }
    }

    public class IsolatedStorageFileStream : FileStream
    {
        public IsolatedStorageFileStream(string path, FileMode mode, IsolatedStorageFile isf)
            : base(Open(path, isf), mode, FileAccess.ReadWrite) { }

        public IsolatedStorageFileStream(string path, FileMode mode, FileAccess access, IsolatedStorageFile isf)
            : base(Open(path, isf), mode, access) { }

        private static string Open(string path, IsolatedStorageFile isf)
        {
            string full = isf.Map(path);
            if (!Directory.Exists(Path.GetDirectoryName(full)))
                throw new IsolatedStorageException("Operation not permitted on IsolatedStorageFileStream.");
            return full;
        }
    }
}
