// Stand-in for the Unity engine, not the engine itself: the application, its bundled resources and file
// downloads, read from the folders beside the build.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string version => typeof(Application).Assembly.GetName().Version.ToString();

        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        // No browser here: the address is kept for the host to read, and logged.
        public static void OpenURL(string url)
        {
            StandIn.openedURL = url;
            Debug.Log("Open URL: " + url);
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        // Reads Resources/<path>.<any extension> beside the build; null when there is none.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return file == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
        }
    }

    // Reads a local file; its texture's size comes from the PNG header.
    public class WWW : System.IDisposable
    {
        private readonly byte[] bytes;

        public WWW(string url) => bytes = File.ReadAllBytes(url);

        public Texture2D texture => new Texture2D { width = BigEndian(16), height = BigEndian(20) };

        public void Dispose() { }

        private int BigEndian(int offset) => bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3];
    }
}
