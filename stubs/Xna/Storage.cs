// Stand-in for the XNA Framework 3.1's storage (Microsoft.Xna.Framework.Storage), for running the
// game on Mono: a container is a folder of its name under SavedGames in the user's data folder.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        internal StorageDevice() { }

        public bool IsConnected { get { return true; } }

        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(titleName);
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string path;

        internal StorageContainer(string titleName)
        {
            string savedGames = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SavedGames");
            path = System.IO.Path.Combine(savedGames, titleName);
            Directory.CreateDirectory(path);
        }

        public string Path { get { return path; } }

        public void Dispose() { }
    }
}
