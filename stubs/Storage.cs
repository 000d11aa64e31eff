// Stand-in for XNA 4's Microsoft.Xna.Framework.Storage, which MonoGame 3.8 lacks: just the
// members StorageControl calls, backed by a folder on disk. The folder is MAISON_SAVE_DIR when
// that environment variable is set, otherwise "Maison" under the user's application-data folder.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private readonly string root;

        private StorageDevice(string root)
        {
            this.root = root;
        }

        public bool IsConnected
        {
            get { return Directory.Exists(root); }
        }

        /// <summary>
        /// There is only one device, the save folder: it is chosen at once and the callback runs
        /// before this returns.
        /// </summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            string root = Environment.GetEnvironmentVariable("MAISON_SAVE_DIR");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "Maison");
            Directory.CreateDirectory(root);
            IAsyncResult result = new Done(new StorageDevice(root), state);
            if (callback != null) callback(result);
            return result;
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((Done)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string path = Path.Combine(root, displayName);
            Directory.CreateDirectory(path);
            IAsyncResult result = new Done(new StorageContainer(path), state);
            if (callback != null) callback(result);
            return result;
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((Done)result).Value;
        }

        /// <summary>
        /// A result that is complete when it is made.
        /// </summary>
        private class Done : IAsyncResult
        {
            public readonly object Value;
            private readonly object state;

            public Done(object value, object state)
            {
                Value = value;
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    /// <summary>
    /// One folder of save files.
    /// </summary>
    public class StorageContainer : IDisposable
    {
        private readonly string path;

        public StorageContainer(string path)
        {
            this.path = path;
        }

        public string[] GetFileNames(string searchPattern)
        {
            return Directory.GetFiles(path, searchPattern).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(path, file));
        }

        public Stream OpenFile(string file, FileMode mode, FileAccess access)
        {
            return File.Open(Path.Combine(path, file), mode, access);
        }

        public Stream CreateFile(string file)
        {
            return File.Create(Path.Combine(path, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(path, file));
        }

        public void Dispose()
        {
        }
    }
}
