// Stand-in for the XNA Framework 3.1's content pipeline (Microsoft.Xna.Framework.Content), for
// running the game on Mono: a texture is read from the PNG file of its name below the program's
// folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager : IDisposable
    {
        private readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

        public ContentManager(IServiceProvider serviceProvider) { }

        /// <summary>
        /// Reads assetName + ".png", taking \ and / alike as separators, and returns the same
        /// texture again for a name it has loaded.
        /// </summary>
        public T Load<T>(string assetName)
        {
            Texture2D texture;
            if (!loaded.TryGetValue(assetName, out texture))
            {
                string file = assetName.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar) + ".png";
                texture = new Texture2D(new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)));
                loaded.Add(assetName, texture);
            }
            return (T)(object)texture;
        }

        public void Dispose()
        {
            foreach (Texture2D texture in loaded.Values)
                texture.Dispose();
            loaded.Clear();
        }
    }
}
